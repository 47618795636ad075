namespace JalteRio.EvleTraSRV {
    using System;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/BUSService")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    public enum EnumStatoOrdine : int {
        Errore = 0,
        
        Aperto = 1,
        
        Inesistente = 2,
        
        Prenotato = 3,
        
        ParzialmenteEvaso = 4,
        
        Evaso = 5,
        
        InElaborazione = 6,
    }
}
