' Stand-in for the vendor's update library. The update service cannot be had here: no network
' call is made, res says that no update service is reachable, and the answer is always False.
Imports System.Collections.Generic

Namespace AutoUpdate
    Public Class AutoUpdate
        Public Function AutoUpdate(ByRef res As String, ByVal urlAggiornamenti As String, ByVal urlPing As String,
                                   ByVal utente As String, ByVal password As String,
                                   ByVal filesDaAvere As List(Of String)) As Boolean
            res = "Servizio di aggiornamento non raggiungibile: " & urlAggiornamenti
            Return False
        End Function
    End Class
End Namespace
