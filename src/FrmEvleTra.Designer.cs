#region Using

using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;

#endregion



using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.DataAccess.Sql;
using DevExpress.XtraEditors.Repository;

namespace JalteRio
{
    partial class FrmEvleTra
    {
        /// <summary>
        ///  Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl grdBolle;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.DataAccess.Sql.SqlDataSource sqlDataSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colCODCLI;
        private DevExpress.XtraGrid.Columns.GridColumn colRAGSOC;
        private DevExpress.XtraGrid.Columns.GridColumn colNUMBOL;
        private DevExpress.XtraGrid.Columns.GridColumn colAABOL;
        private DevExpress.XtraGrid.Columns.GridColumn colMMBOL;
        private DevExpress.XtraGrid.Columns.GridColumn colGGBOL;
        private DevExpress.XtraGrid.Columns.GridColumn colTIPFAT;
        private DevExpress.XtraGrid.Columns.GridColumn colcausB;
        private DevExpress.XtraGrid.Columns.GridColumn colcausale;
        private DevExpress.XtraGrid.Columns.GridColumn colCODMAG;
        private DevExpress.XtraGrid.Columns.GridColumn colmagB;
        private DevExpress.XtraGrid.Columns.GridColumn colmagazzino;
        private DevExpress.XtraGrid.Columns.GridColumn colPAGBOL;
        private DevExpress.XtraGrid.Columns.GridColumn colpagB;
        private DevExpress.XtraGrid.Columns.GridColumn colpagamento;
        private DevExpress.XtraGrid.Columns.GridColumn colRAPBOL;
        private DevExpress.XtraGrid.Columns.GridColumn colageB;
        private DevExpress.XtraGrid.Columns.GridColumn colagente;
        private DevExpress.XtraGrid.Columns.GridColumn colSTATO;
        private DevExpress.XtraGrid.Columns.GridColumn colStatoRighe;
        private DevExpress.XtraGrid.Columns.GridColumn colStatoPrezzo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colNUMBOL1;
        private DevExpress.XtraGrid.Columns.GridColumn colCODIVA;
        private DevExpress.XtraGrid.Columns.GridColumn colivaB;
        private DevExpress.XtraGrid.Columns.GridColumn colIVA;
        private DevExpress.XtraGrid.Columns.GridColumn colNRIGO;
        private DevExpress.XtraGrid.Columns.GridColumn colCODART;
        private DevExpress.XtraGrid.Columns.GridColumn colDESART;
        private DevExpress.XtraGrid.Columns.GridColumn colDLDESA;
        private DevExpress.XtraGrid.Columns.GridColumn colDLDES1;
        private DevExpress.XtraGrid.Columns.GridColumn colDESETA;
        private DevExpress.XtraGrid.Columns.GridColumn colQTA;
        private DevExpress.XtraGrid.Columns.GridColumn colPREBOL;
        private DevExpress.XtraGrid.Columns.GridColumn colstatoPRZ;
        private DevExpress.XtraGrid.Columns.GridColumn colSCOART;
        private DevExpress.XtraGrid.Columns.GridColumn colDBODES;
        private DevExpress.XtraGrid.Columns.GridColumn colNUMORD;
        private DevExpress.XtraGrid.Columns.GridColumn colRIFORD;
        private DevExpress.XtraGrid.Columns.GridColumn colDOCDES;
        private DevExpress.XtraGrid.Columns.GridColumn colControllo;
        private DevExpress.XtraGrid.Columns.GridColumn colTAGCON;
        private DevExpress.XtraGrid.Columns.GridColumn colCONTROP;
        private DevExpress.XtraGrid.Columns.GridColumn colcontropB;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private PanelControl panelControl4;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem4;
        private SimpleButton simpleButton2;
        private SimpleButton btnImport;
        private StyleController styleController1;
        private RadioGroup chkTipoImport;
        private DateEdit dtFine;
        private DateEdit dtInizio;
        private LabelControl labelControl3;
        private LabelControl labelControl1;
        private GridColumn colTAGFAT;
        private SimpleButton btnControllate;
        private SimpleButton btnInvia;
        private SimpleButton btnTestSRV;
        private CheckEdit checkEdit1;
        private TextEdit idSessione;
        private GridColumn colUM;
        private GridColumn colUMB;
        private SimpleButton btnAggiorna;
        private GridColumn colCODBUS;
        private SimpleButton btnResetStato;
        private Janus.Windows.EditControls.UICheckBox chkFiltroNonC;
        private Janus.Windows.EditControls.UICheckBox cmbFatturati;
        private Janus.Windows.EditControls.UICheckBox chkNS;
        private LabelControl lblDITTA;
        private GridColumn colStatoLogo;
        private GridColumn colStatoAltro;
        private GridColumn colDataBOL;
        private GridColumn colCIG;
        private GridColumn clmCUP;
        private GridColumn colCLIDIR;
        private SimpleButton simpleButton1;
        private SimpleButton cmbCambiaConto;
        private GridColumn colDEST;
        private System.Windows.Forms.TextBox txtAnno;
        private System.Windows.Forms.Label label1;
        private GridColumn colivaArt;
        private GridColumn colROWID;

        /// <summary>
        ///  Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">se true, eliminare le risorse gestite; 
        /// altrimenti false.</param>
        protected override void Dispose(bool disposing)
        {
          
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
           
        }

        private GridColumn colCATEGORIA;

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        ///  Metodo necessario per il supporto della finestra di progettazione. 
        ///  Non modificare 
        ///  il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            GridFormatRule gridFormatRule1 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue1 = new FormatConditionRuleValue();
            GridFormatRule gridFormatRule2 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue2 = new FormatConditionRuleValue();
            GridFormatRule gridFormatRule3 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue3 = new FormatConditionRuleValue();
            GridFormatRule gridFormatRule4 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue4 = new FormatConditionRuleValue();
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            GridLevelNode gridLevelNode2 = new GridLevelNode();
            CustomSqlQuery customSqlQuery1 = new CustomSqlQuery();
            CustomSqlQuery customSqlQuery2 = new CustomSqlQuery();
            MasterDetailInfo masterDetailInfo1 = new MasterDetailInfo();
            RelationColumnInfo relationColumnInfo1 = new RelationColumnInfo();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEvleTra));
            GridFormatRule gridFormatRule5 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue5 = new FormatConditionRuleValue();
            GridFormatRule gridFormatRule6 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue6 = new FormatConditionRuleValue();
            GridFormatRule gridFormatRule7 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue7 = new FormatConditionRuleValue();
            GridFormatRule gridFormatRule8 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue8 = new FormatConditionRuleValue();
            GridFormatRule gridFormatRule9 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue9 = new FormatConditionRuleValue();
            GridFormatRule gridFormatRule10 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue10 = new FormatConditionRuleValue();
            GridFormatRule gridFormatRule11 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue11 = new FormatConditionRuleValue();
            GridFormatRule gridFormatRule12 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue12 = new FormatConditionRuleValue();
            GridFormatRule gridFormatRule13 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue13 = new FormatConditionRuleValue();
            this.colivaB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcontropB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPREBOL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colROWID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNUMBOL1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCODART = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDESART = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNRIGO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDLDESA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDLDES1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDESETA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQTA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colstatoPRZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSCOART = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCODIVA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colivaArt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIVA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAGCON = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCONTROP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDBODES = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNUMORD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRIFORD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDOCDES = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdBolle = new DevExpress.XtraGrid.GridControl();
            this.sqlDataSource1 = new DevExpress.DataAccess.Sql.SqlDataSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTAGFAT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colControllo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatoLogo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatoAltro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSTATO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCODCLI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCODBUS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRAGSOC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNUMBOL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAABOL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMMBOL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGGBOL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataBOL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTIPFAT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcausB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcausale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCODMAG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colmagB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colmagazzino = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPAGBOL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpagB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRAPBOL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colageB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colagente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatoRighe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatoPrezzo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCIG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmCUP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCLIDIR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDEST = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.txtAnno = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCambiaConto = new DevExpress.XtraEditors.SimpleButton();
            this.styleController1 = new DevExpress.XtraEditors.StyleController(this.components);
            this.chkNS = new Janus.Windows.EditControls.UICheckBox();
            this.lblDITTA = new DevExpress.XtraEditors.LabelControl();
            this.cmbFatturati = new Janus.Windows.EditControls.UICheckBox();
            this.chkFiltroNonC = new Janus.Windows.EditControls.UICheckBox();
            this.btnAggiorna = new DevExpress.XtraEditors.SimpleButton();
            this.dtFine = new DevExpress.XtraEditors.DateEdit();
            this.dtInizio = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkTipoImport = new DevExpress.XtraEditors.RadioGroup();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnResetStato = new DevExpress.XtraEditors.SimpleButton();
            this.idSessione = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.btnTestSRV = new DevExpress.XtraEditors.SimpleButton();
            this.btnInvia = new DevExpress.XtraEditors.SimpleButton();
            this.btnControllate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.colCATEGORIA = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBolle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFine.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInizio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInizio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTipoImport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.idSessione.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // colivaB
            // 
            this.colivaB.FieldName = "ivaB";
            this.colivaB.Name = "colivaB";
            this.colivaB.Visible = true;
            this.colivaB.VisibleIndex = 10;
            // 
            // colcontropB
            // 
            this.colcontropB.FieldName = "contropB";
            this.colcontropB.Name = "colcontropB";
            this.colcontropB.Visible = true;
            this.colcontropB.VisibleIndex = 13;
            // 
            // colPREBOL
            // 
            this.colPREBOL.FieldName = "PREBOL";
            this.colPREBOL.Name = "colPREBOL";
            this.colPREBOL.Visible = true;
            this.colPREBOL.VisibleIndex = 6;
            // 
            // colUMB
            // 
            this.colUMB.FieldName = "UMB";
            this.colUMB.Name = "colUMB";
            this.colUMB.Visible = true;
            this.colUMB.VisibleIndex = 20;
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colROWID,
            this.colNUMBOL1,
            this.colCODART,
            this.colDESART,
            this.colNRIGO,
            this.colDLDESA,
            this.colDLDES1,
            this.colDESETA,
            this.colQTA,
            this.colPREBOL,
            this.colstatoPRZ,
            this.colSCOART,
            this.colCODIVA,
            this.colivaB,
            this.colivaArt,
            this.colIVA,
            this.colTAGCON,
            this.colcontropB,
            this.colCONTROP,
            this.colDBODES,
            this.colNUMORD,
            this.colUM,
            this.colRIFORD,
            this.colDOCDES,
            this.colUMB,
            this.colCATEGORIA});
            gridFormatRule1.Column = this.colivaB;
            gridFormatRule1.ColumnApplyTo = this.colivaB;
            gridFormatRule1.Name = "IvaB";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            gridFormatRule1.Rule = formatConditionRuleValue1;
            gridFormatRule2.Column = this.colcontropB;
            gridFormatRule2.ColumnApplyTo = this.colcontropB;
            gridFormatRule2.Name = "ContropB";
            formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            gridFormatRule2.Rule = formatConditionRuleValue2;
            gridFormatRule3.Column = this.colPREBOL;
            gridFormatRule3.ColumnApplyTo = this.colPREBOL;
            gridFormatRule3.Name = "Prezzo";
            formatConditionRuleValue3.Appearance.BackColor = System.Drawing.Color.Yellow;
            formatConditionRuleValue3.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue3.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue3.Value1 = ((decimal)(0));
            gridFormatRule3.Rule = formatConditionRuleValue3;
            gridFormatRule4.Column = this.colUMB;
            gridFormatRule4.ColumnApplyTo = this.colUMB;
            gridFormatRule4.Name = "UMB";
            formatConditionRuleValue4.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue4.Appearance.ForeColor = System.Drawing.Color.White;
            formatConditionRuleValue4.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue4.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue4.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            gridFormatRule4.Rule = formatConditionRuleValue4;
            this.gridView2.FormatRules.Add(gridFormatRule1);
            this.gridView2.FormatRules.Add(gridFormatRule2);
            this.gridView2.FormatRules.Add(gridFormatRule3);
            this.gridView2.FormatRules.Add(gridFormatRule4);
            this.gridView2.GridControl = this.grdBolle;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView2.OptionsView.ShowAutoFilterRow = true;
            // 
            // colROWID
            // 
            this.colROWID.FieldName = "ROWID";
            this.colROWID.Name = "colROWID";
            this.colROWID.Visible = true;
            this.colROWID.VisibleIndex = 22;
            // 
            // colNUMBOL1
            // 
            this.colNUMBOL1.FieldName = "NUMBOL";
            this.colNUMBOL1.Name = "colNUMBOL1";
            // 
            // colCODART
            // 
            this.colCODART.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colCODART.AppearanceCell.Options.UseBackColor = true;
            this.colCODART.FieldName = "CODART";
            this.colCODART.Name = "colCODART";
            this.colCODART.Visible = true;
            this.colCODART.VisibleIndex = 0;
            // 
            // colDESART
            // 
            this.colDESART.FieldName = "DESART";
            this.colDESART.Name = "colDESART";
            this.colDESART.Visible = true;
            this.colDESART.VisibleIndex = 1;
            // 
            // colNRIGO
            // 
            this.colNRIGO.FieldName = "NRIGO";
            this.colNRIGO.Name = "colNRIGO";
            // 
            // colDLDESA
            // 
            this.colDLDESA.FieldName = "DLDESA";
            this.colDLDESA.Name = "colDLDESA";
            this.colDLDESA.Visible = true;
            this.colDLDESA.VisibleIndex = 2;
            // 
            // colDLDES1
            // 
            this.colDLDES1.FieldName = "DLDES1";
            this.colDLDES1.Name = "colDLDES1";
            this.colDLDES1.Visible = true;
            this.colDLDES1.VisibleIndex = 3;
            // 
            // colDESETA
            // 
            this.colDESETA.FieldName = "DESETA";
            this.colDESETA.Name = "colDESETA";
            this.colDESETA.Visible = true;
            this.colDESETA.VisibleIndex = 4;
            // 
            // colQTA
            // 
            this.colQTA.FieldName = "QTA";
            this.colQTA.Name = "colQTA";
            this.colQTA.Visible = true;
            this.colQTA.VisibleIndex = 5;
            // 
            // colstatoPRZ
            // 
            this.colstatoPRZ.FieldName = "statoPRZ";
            this.colstatoPRZ.Name = "colstatoPRZ";
            this.colstatoPRZ.Visible = true;
            this.colstatoPRZ.VisibleIndex = 7;
            // 
            // colSCOART
            // 
            this.colSCOART.FieldName = "SCOART";
            this.colSCOART.Name = "colSCOART";
            this.colSCOART.Visible = true;
            this.colSCOART.VisibleIndex = 8;
            // 
            // colCODIVA
            // 
            this.colCODIVA.FieldName = "CODIVA";
            this.colCODIVA.Name = "colCODIVA";
            this.colCODIVA.Visible = true;
            this.colCODIVA.VisibleIndex = 9;
            // 
            // colivaArt
            // 
            this.colivaArt.FieldName = "ivaArt";
            this.colivaArt.Name = "colivaArt";
            this.colivaArt.Visible = true;
            this.colivaArt.VisibleIndex = 21;
            // 
            // colIVA
            // 
            this.colIVA.FieldName = "IVA";
            this.colIVA.Name = "colIVA";
            this.colIVA.Visible = true;
            this.colIVA.VisibleIndex = 11;
            // 
            // colTAGCON
            // 
            this.colTAGCON.FieldName = "TAGCON";
            this.colTAGCON.Name = "colTAGCON";
            this.colTAGCON.Visible = true;
            this.colTAGCON.VisibleIndex = 12;
            // 
            // colCONTROP
            // 
            this.colCONTROP.FieldName = "CONTROP";
            this.colCONTROP.Name = "colCONTROP";
            this.colCONTROP.Visible = true;
            this.colCONTROP.VisibleIndex = 14;
            // 
            // colDBODES
            // 
            this.colDBODES.FieldName = "DBODES";
            this.colDBODES.Name = "colDBODES";
            this.colDBODES.Visible = true;
            this.colDBODES.VisibleIndex = 15;
            // 
            // colNUMORD
            // 
            this.colNUMORD.FieldName = "NUMORD";
            this.colNUMORD.Name = "colNUMORD";
            this.colNUMORD.Visible = true;
            this.colNUMORD.VisibleIndex = 16;
            // 
            // colUM
            // 
            this.colUM.FieldName = "UM";
            this.colUM.Name = "colUM";
            this.colUM.Visible = true;
            this.colUM.VisibleIndex = 19;
            // 
            // colRIFORD
            // 
            this.colRIFORD.FieldName = "RIFORD";
            this.colRIFORD.Name = "colRIFORD";
            this.colRIFORD.Visible = true;
            this.colRIFORD.VisibleIndex = 17;
            // 
            // colDOCDES
            // 
            this.colDOCDES.FieldName = "DOCDES";
            this.colDOCDES.Name = "colDOCDES";
            this.colDOCDES.Visible = true;
            this.colDOCDES.VisibleIndex = 18;
            // 
            // grdBolle
            // 
            this.grdBolle.DataMember = "TBOLLE";
            this.grdBolle.DataSource = this.sqlDataSource1;
            this.grdBolle.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridView2;
            gridLevelNode1.RelationName = "TBOLLEDBOLLE";
            gridLevelNode2.RelationName = "Level1";
            this.grdBolle.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.grdBolle.Location = new System.Drawing.Point(2, 2);
            this.grdBolle.MainView = this.gridView1;
            this.grdBolle.Name = "grdBolle";
            this.grdBolle.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdBolle.Size = new System.Drawing.Size(968, 369);
            this.grdBolle.TabIndex = 0;
            this.grdBolle.UseEmbeddedNavigator = true;
            this.grdBolle.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            this.grdBolle.Click += new System.EventHandler(this.grdBolle_Click);
            // 
            // sqlDataSource1
            // 
            this.sqlDataSource1.ConnectionName = "JalteRio.Properties.Settings.cnnBusiness";
            this.sqlDataSource1.Name = "sqlDataSource1";
            // 
            // customSqlQuery1
            // 
            customSqlQuery1.MetaSerializable = "<Meta X=\"20\" Y=\"20\" Width=\"100\" Height=\"394\" />";
            customSqlQuery1.Name = "TBOLLE";
            customSqlQuery1.Sql = "Select * from vw_TBOLLE";
            customSqlQuery2.MetaSerializable = "<Meta X=\"140\" Y=\"20\" Width=\"100\" Height=\"343\" />";
            customSqlQuery2.Name = "DBOLLE";
            customSqlQuery2.Sql = "select * from vw_DBOLLE";
            this.sqlDataSource1.Queries.AddRange(new DevExpress.DataAccess.Sql.SqlQuery[] {
            customSqlQuery1,
            customSqlQuery2});
            masterDetailInfo1.DetailQueryName = "DBOLLE";
            relationColumnInfo1.NestedKeyColumn = "NUMBOL";
            relationColumnInfo1.ParentKeyColumn = "NUMBOL";
            masterDetailInfo1.KeyColumns.Add(relationColumnInfo1);
            masterDetailInfo1.MasterQueryName = "TBOLLE";
            this.sqlDataSource1.Relations.AddRange(new DevExpress.DataAccess.Sql.MasterDetailInfo[] {
            masterDetailInfo1});
            this.sqlDataSource1.ResultSchemaSerializable = resources.GetString("sqlDataSource1.ResultSchemaSerializable");
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTAGFAT,
            this.colControllo,
            this.colStatoLogo,
            this.colStatoAltro,
            this.colSTATO,
            this.colCODCLI,
            this.colCODBUS,
            this.colRAGSOC,
            this.colNUMBOL,
            this.colAABOL,
            this.colMMBOL,
            this.colGGBOL,
            this.colDataBOL,
            this.colTIPFAT,
            this.colcausB,
            this.colcausale,
            this.colCODMAG,
            this.colmagB,
            this.colmagazzino,
            this.colPAGBOL,
            this.colpagB,
            this.colpagamento,
            this.colRAPBOL,
            this.colageB,
            this.colagente,
            this.colStatoRighe,
            this.colStatoPrezzo,
            this.colCIG,
            this.clmCUP,
            this.colCLIDIR,
            this.colDEST});
            gridFormatRule5.Column = this.colControllo;
            gridFormatRule5.ColumnApplyTo = this.colControllo;
            gridFormatRule5.Name = "Da Controllare";
            formatConditionRuleValue5.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue5.Appearance.ForeColor = System.Drawing.Color.White;
            formatConditionRuleValue5.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue5.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue5.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue5.PredefinedName = "Controllo";
            formatConditionRuleValue5.Value1 = "KO";
            gridFormatRule5.Rule = formatConditionRuleValue5;
            gridFormatRule6.Column = this.colcausB;
            gridFormatRule6.ColumnApplyTo = this.colcausB;
            gridFormatRule6.Name = "CausB";
            formatConditionRuleValue6.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue6.Appearance.ForeColor = System.Drawing.Color.White;
            formatConditionRuleValue6.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue6.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue6.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            gridFormatRule6.Rule = formatConditionRuleValue6;
            gridFormatRule7.Column = this.colmagB;
            gridFormatRule7.ColumnApplyTo = this.colmagB;
            gridFormatRule7.Name = "MagB";
            formatConditionRuleValue7.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue7.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue7.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            gridFormatRule7.Rule = formatConditionRuleValue7;
            gridFormatRule8.Column = this.colpagB;
            gridFormatRule8.ColumnApplyTo = this.colpagB;
            gridFormatRule8.Name = "PagB";
            formatConditionRuleValue8.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue8.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue8.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            gridFormatRule8.Rule = formatConditionRuleValue8;
            gridFormatRule9.Column = this.colageB;
            gridFormatRule9.ColumnApplyTo = this.colageB;
            gridFormatRule9.Name = "AgeB";
            formatConditionRuleValue9.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue9.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue9.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            gridFormatRule9.Rule = formatConditionRuleValue9;
            gridFormatRule10.Column = this.colStatoRighe;
            gridFormatRule10.ColumnApplyTo = this.colStatoRighe;
            gridFormatRule10.Name = "StatoRighe";
            formatConditionRuleValue10.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue10.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue10.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue10.Value1 = "KO";
            gridFormatRule10.Rule = formatConditionRuleValue10;
            gridFormatRule11.Column = this.colStatoPrezzo;
            gridFormatRule11.ColumnApplyTo = this.colStatoPrezzo;
            gridFormatRule11.Name = "StatoPrezzi";
            formatConditionRuleValue11.Appearance.BackColor = System.Drawing.Color.Yellow;
            formatConditionRuleValue11.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue11.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue11.Value1 = "KO";
            gridFormatRule11.Rule = formatConditionRuleValue11;
            gridFormatRule12.Column = this.colCODBUS;
            gridFormatRule12.ColumnApplyTo = this.colCODBUS;
            gridFormatRule12.Name = "COLBUS";
            formatConditionRuleValue12.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue12.Appearance.ForeColor = System.Drawing.Color.White;
            formatConditionRuleValue12.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue12.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue12.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            gridFormatRule12.Rule = formatConditionRuleValue12;
            gridFormatRule13.Column = this.colSTATO;
            gridFormatRule13.ColumnApplyTo = this.colSTATO;
            gridFormatRule13.Name = "Stato Testata";
            formatConditionRuleValue13.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue13.Appearance.ForeColor = System.Drawing.Color.White;
            formatConditionRuleValue13.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue13.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue13.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue13.Value1 = "KO";
            gridFormatRule13.Rule = formatConditionRuleValue13;
            this.gridView1.FormatRules.Add(gridFormatRule5);
            this.gridView1.FormatRules.Add(gridFormatRule6);
            this.gridView1.FormatRules.Add(gridFormatRule7);
            this.gridView1.FormatRules.Add(gridFormatRule8);
            this.gridView1.FormatRules.Add(gridFormatRule9);
            this.gridView1.FormatRules.Add(gridFormatRule10);
            this.gridView1.FormatRules.Add(gridFormatRule11);
            this.gridView1.FormatRules.Add(gridFormatRule12);
            this.gridView1.FormatRules.Add(gridFormatRule13);
            this.gridView1.GridControl = this.grdBolle;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView1.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            // 
            // colTAGFAT
            // 
            this.colTAGFAT.FieldName = "TAGFAT";
            this.colTAGFAT.Name = "colTAGFAT";
            this.colTAGFAT.Width = 40;
            // 
            // colControllo
            // 
            this.colControllo.FieldName = "Controllo";
            this.colControllo.Name = "colControllo";
            this.colControllo.Width = 28;
            // 
            // colStatoLogo
            // 
            this.colStatoLogo.Caption = "Logo";
            this.colStatoLogo.FieldName = "StatoLogo";
            this.colStatoLogo.Name = "colStatoLogo";
            this.colStatoLogo.Visible = true;
            this.colStatoLogo.VisibleIndex = 1;
            // 
            // colStatoAltro
            // 
            this.colStatoAltro.Caption = "Altro";
            this.colStatoAltro.FieldName = "StatoAltro";
            this.colStatoAltro.Name = "colStatoAltro";
            this.colStatoAltro.Visible = true;
            this.colStatoAltro.VisibleIndex = 2;
            // 
            // colSTATO
            // 
            this.colSTATO.Caption = "Stato Testata";
            this.colSTATO.FieldName = "STATO";
            this.colSTATO.Name = "colSTATO";
            this.colSTATO.Visible = true;
            this.colSTATO.VisibleIndex = 4;
            this.colSTATO.Width = 28;
            // 
            // colCODCLI
            // 
            this.colCODCLI.FieldName = "CODCLI";
            this.colCODCLI.Name = "colCODCLI";
            this.colCODCLI.Visible = true;
            this.colCODCLI.VisibleIndex = 3;
            this.colCODCLI.Width = 28;
            // 
            // colCODBUS
            // 
            this.colCODBUS.Caption = "COD CLI BUS";
            this.colCODBUS.FieldName = "CODBUS";
            this.colCODBUS.Name = "colCODBUS";
            this.colCODBUS.Visible = true;
            this.colCODBUS.VisibleIndex = 5;
            // 
            // colRAGSOC
            // 
            this.colRAGSOC.FieldName = "RAGSOC";
            this.colRAGSOC.Name = "colRAGSOC";
            this.colRAGSOC.Visible = true;
            this.colRAGSOC.VisibleIndex = 6;
            this.colRAGSOC.Width = 28;
            // 
            // colNUMBOL
            // 
            this.colNUMBOL.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colNUMBOL.AppearanceCell.Options.UseBackColor = true;
            this.colNUMBOL.DisplayFormat.FormatString = "f0";
            this.colNUMBOL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNUMBOL.FieldName = "NUMBOL";
            this.colNUMBOL.Name = "colNUMBOL";
            this.colNUMBOL.Visible = true;
            this.colNUMBOL.VisibleIndex = 7;
            this.colNUMBOL.Width = 28;
            // 
            // colAABOL
            // 
            this.colAABOL.FieldName = "AABOL";
            this.colAABOL.Name = "colAABOL";
            this.colAABOL.Visible = true;
            this.colAABOL.VisibleIndex = 8;
            this.colAABOL.Width = 28;
            // 
            // colMMBOL
            // 
            this.colMMBOL.FieldName = "MMBOL";
            this.colMMBOL.Name = "colMMBOL";
            this.colMMBOL.Visible = true;
            this.colMMBOL.VisibleIndex = 9;
            this.colMMBOL.Width = 28;
            // 
            // colGGBOL
            // 
            this.colGGBOL.FieldName = "GGBOL";
            this.colGGBOL.Name = "colGGBOL";
            this.colGGBOL.Visible = true;
            this.colGGBOL.VisibleIndex = 10;
            this.colGGBOL.Width = 28;
            // 
            // colDataBOL
            // 
            this.colDataBOL.FieldName = "DataBOL";
            this.colDataBOL.Name = "colDataBOL";
            this.colDataBOL.Visible = true;
            this.colDataBOL.VisibleIndex = 12;
            // 
            // colTIPFAT
            // 
            this.colTIPFAT.FieldName = "TIPFAT";
            this.colTIPFAT.Name = "colTIPFAT";
            this.colTIPFAT.Visible = true;
            this.colTIPFAT.VisibleIndex = 11;
            this.colTIPFAT.Width = 28;
            // 
            // colcausB
            // 
            this.colcausB.FieldName = "causB";
            this.colcausB.Name = "colcausB";
            this.colcausB.Visible = true;
            this.colcausB.VisibleIndex = 13;
            this.colcausB.Width = 28;
            // 
            // colcausale
            // 
            this.colcausale.FieldName = "causale";
            this.colcausale.Name = "colcausale";
            this.colcausale.Visible = true;
            this.colcausale.VisibleIndex = 14;
            this.colcausale.Width = 28;
            // 
            // colCODMAG
            // 
            this.colCODMAG.FieldName = "CODMAG";
            this.colCODMAG.Name = "colCODMAG";
            this.colCODMAG.Visible = true;
            this.colCODMAG.VisibleIndex = 15;
            this.colCODMAG.Width = 28;
            // 
            // colmagB
            // 
            this.colmagB.FieldName = "magB";
            this.colmagB.Name = "colmagB";
            this.colmagB.Visible = true;
            this.colmagB.VisibleIndex = 16;
            this.colmagB.Width = 28;
            // 
            // colmagazzino
            // 
            this.colmagazzino.FieldName = "magazzino";
            this.colmagazzino.Name = "colmagazzino";
            this.colmagazzino.Visible = true;
            this.colmagazzino.VisibleIndex = 17;
            this.colmagazzino.Width = 28;
            // 
            // colPAGBOL
            // 
            this.colPAGBOL.FieldName = "PAGBOL";
            this.colPAGBOL.Name = "colPAGBOL";
            this.colPAGBOL.Visible = true;
            this.colPAGBOL.VisibleIndex = 18;
            this.colPAGBOL.Width = 28;
            // 
            // colpagB
            // 
            this.colpagB.FieldName = "pagB";
            this.colpagB.Name = "colpagB";
            this.colpagB.Visible = true;
            this.colpagB.VisibleIndex = 19;
            this.colpagB.Width = 28;
            // 
            // colpagamento
            // 
            this.colpagamento.FieldName = "pagamento";
            this.colpagamento.Name = "colpagamento";
            this.colpagamento.Visible = true;
            this.colpagamento.VisibleIndex = 20;
            this.colpagamento.Width = 28;
            // 
            // colRAPBOL
            // 
            this.colRAPBOL.FieldName = "RAPBOL";
            this.colRAPBOL.Name = "colRAPBOL";
            this.colRAPBOL.Visible = true;
            this.colRAPBOL.VisibleIndex = 21;
            this.colRAPBOL.Width = 28;
            // 
            // colageB
            // 
            this.colageB.FieldName = "ageB";
            this.colageB.Name = "colageB";
            this.colageB.Visible = true;
            this.colageB.VisibleIndex = 22;
            this.colageB.Width = 28;
            // 
            // colagente
            // 
            this.colagente.FieldName = "agente";
            this.colagente.Name = "colagente";
            this.colagente.Visible = true;
            this.colagente.VisibleIndex = 23;
            this.colagente.Width = 28;
            // 
            // colStatoRighe
            // 
            this.colStatoRighe.Caption = "Stato Righe";
            this.colStatoRighe.FieldName = "StatoRighe";
            this.colStatoRighe.Name = "colStatoRighe";
            this.colStatoRighe.Visible = true;
            this.colStatoRighe.VisibleIndex = 24;
            this.colStatoRighe.Width = 28;
            // 
            // colStatoPrezzo
            // 
            this.colStatoPrezzo.Caption = "Stato Prezzo";
            this.colStatoPrezzo.FieldName = "StatoPrezzo";
            this.colStatoPrezzo.Name = "colStatoPrezzo";
            this.colStatoPrezzo.Visible = true;
            this.colStatoPrezzo.VisibleIndex = 25;
            this.colStatoPrezzo.Width = 82;
            // 
            // colCIG
            // 
            this.colCIG.Caption = "CIG";
            this.colCIG.FieldName = "CIG";
            this.colCIG.Name = "colCIG";
            this.colCIG.Visible = true;
            this.colCIG.VisibleIndex = 26;
            // 
            // clmCUP
            // 
            this.clmCUP.Caption = "CUP";
            this.clmCUP.FieldName = "CUP";
            this.clmCUP.Name = "clmCUP";
            this.clmCUP.Visible = true;
            this.clmCUP.VisibleIndex = 27;
            // 
            // colCLIDIR
            // 
            this.colCLIDIR.Caption = "Cli. CN";
            this.colCLIDIR.FieldName = "CLIDIR";
            this.colCLIDIR.Name = "colCLIDIR";
            this.colCLIDIR.Visible = true;
            this.colCLIDIR.VisibleIndex = 28;
            // 
            // colDEST
            // 
            this.colDEST.FieldName = "DEST";
            this.colDEST.Name = "colDEST";
            this.colDEST.Visible = true;
            this.colDEST.VisibleIndex = 29;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl4);
            this.layoutControl1.Controls.Add(this.panelControl3);
            this.layoutControl1.Controls.Add(this.panelControl2);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-824, -950, 1247, 858);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(996, 543);
            this.layoutControl1.StyleController = this.styleController1;
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.txtAnno);
            this.panelControl4.Controls.Add(this.label1);
            this.panelControl4.Controls.Add(this.cmbCambiaConto);
            this.panelControl4.Controls.Add(this.chkNS);
            this.panelControl4.Controls.Add(this.lblDITTA);
            this.panelControl4.Controls.Add(this.cmbFatturati);
            this.panelControl4.Controls.Add(this.chkFiltroNonC);
            this.panelControl4.Controls.Add(this.btnAggiorna);
            this.panelControl4.Controls.Add(this.dtFine);
            this.panelControl4.Controls.Add(this.dtInizio);
            this.panelControl4.Controls.Add(this.labelControl3);
            this.panelControl4.Controls.Add(this.labelControl1);
            this.panelControl4.Controls.Add(this.chkTipoImport);
            this.panelControl4.Controls.Add(this.btnImport);
            this.panelControl4.Location = new System.Drawing.Point(12, 12);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(972, 96);
            this.panelControl4.TabIndex = 7;
            // 
            // txtAnno
            // 
            this.txtAnno.Location = new System.Drawing.Point(433, 45);
            this.txtAnno.Name = "txtAnno";
            this.txtAnno.Size = new System.Drawing.Size(36, 21);
            this.txtAnno.TabIndex = 26;
            this.txtAnno.Text = "00";
            this.txtAnno.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(434, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Anno:";
            // 
            // cmbCambiaConto
            // 
            this.cmbCambiaConto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCambiaConto.Appearance.Options.UseTextOptions = true;
            this.cmbCambiaConto.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cmbCambiaConto.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.cmbCambiaConto.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmbCambiaConto.Location = new System.Drawing.Point(731, 18);
            this.cmbCambiaConto.Name = "cmbCambiaConto";
            this.cmbCambiaConto.Size = new System.Drawing.Size(72, 56);
            this.cmbCambiaConto.StyleController = this.styleController1;
            this.cmbCambiaConto.TabIndex = 24;
            this.cmbCambiaConto.Text = "CAMBIA CONTO";
            this.cmbCambiaConto.Click += new System.EventHandler(this.cmbCambiaConto_Click);
            // 
            // styleController1
            // 
            this.styleController1.LookAndFeel.SkinMaskColor = System.Drawing.Color.Blue;
            this.styleController1.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Teal;
            this.styleController1.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.styleController1.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // chkNS
            // 
            this.chkNS.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkNS.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkNS.Location = new System.Drawing.Point(349, 18);
            this.chkNS.Name = "chkNS";
            this.chkNS.Size = new System.Drawing.Size(69, 63);
            this.chkNS.TabIndex = 23;
            this.chkNS.Text = "ESCLUDI NS";
            this.chkNS.TextAlignment = Janus.Windows.EditControls.TextAlignment.Center;
            this.chkNS.CheckedChanged += new System.EventHandler(this.uiCheckBox1_CheckedChanged);
            // 
            // lblDITTA
            // 
            this.lblDITTA.Appearance.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDITTA.Appearance.Options.UseFont = true;
            this.lblDITTA.Location = new System.Drawing.Point(522, 11);
            this.lblDITTA.Name = "lblDITTA";
            this.lblDITTA.Size = new System.Drawing.Size(183, 77);
            this.lblDITTA.TabIndex = 22;
            this.lblDITTA.Text = "LOGO";
            // 
            // cmbFatturati
            // 
            this.cmbFatturati.Appearance = System.Windows.Forms.Appearance.Button;
            this.cmbFatturati.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmbFatturati.Location = new System.Drawing.Point(271, 18);
            this.cmbFatturati.Name = "cmbFatturati";
            this.cmbFatturati.Size = new System.Drawing.Size(69, 63);
            this.cmbFatturati.TabIndex = 21;
            this.cmbFatturati.Text = "FATTURATI";
            this.cmbFatturati.TextAlignment = Janus.Windows.EditControls.TextAlignment.Center;
            this.cmbFatturati.CheckedChanged += new System.EventHandler(this.cmbFatturati_CheckedChanged);
            // 
            // chkFiltroNonC
            // 
            this.chkFiltroNonC.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkFiltroNonC.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkFiltroNonC.Location = new System.Drawing.Point(194, 18);
            this.chkFiltroNonC.Name = "chkFiltroNonC";
            this.chkFiltroNonC.Size = new System.Drawing.Size(69, 63);
            this.chkFiltroNonC.TabIndex = 20;
            this.chkFiltroNonC.Text = "ESCLUDI CAMPIONI";
            this.chkFiltroNonC.TextAlignment = Janus.Windows.EditControls.TextAlignment.Center;
            this.chkFiltroNonC.CheckedChanged += new System.EventHandler(this.chkFiltroNonC_CheckedChanged);
            // 
            // btnAggiorna
            // 
            this.btnAggiorna.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAggiorna.Appearance.Options.UseTextOptions = true;
            this.btnAggiorna.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnAggiorna.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnAggiorna.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnAggiorna.Location = new System.Drawing.Point(809, 18);
            this.btnAggiorna.Name = "btnAggiorna";
            this.btnAggiorna.Size = new System.Drawing.Size(72, 56);
            this.btnAggiorna.StyleController = this.styleController1;
            this.btnAggiorna.TabIndex = 8;
            this.btnAggiorna.Text = "AGGIORNA VISTA";
            this.btnAggiorna.Click += new System.EventHandler(this.btnAggiorna_Click);
            // 
            // dtFine
            // 
            this.dtFine.EditValue = null;
            this.dtFine.Location = new System.Drawing.Point(50, 61);
            this.dtFine.Name = "dtFine";
            this.dtFine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFine.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFine.Size = new System.Drawing.Size(130, 20);
            this.dtFine.StyleController = this.styleController1;
            this.dtFine.TabIndex = 19;
            // 
            // dtInizio
            // 
            this.dtInizio.EditValue = null;
            this.dtInizio.Location = new System.Drawing.Point(50, 38);
            this.dtInizio.Name = "dtInizio";
            this.dtInizio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtInizio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtInizio.Size = new System.Drawing.Size(130, 20);
            this.dtInizio.StyleController = this.styleController1;
            this.dtInizio.TabIndex = 18;
            this.dtInizio.EditValueChanged += new System.EventHandler(this.dtInizio_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(9, 64);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(11, 13);
            this.labelControl3.TabIndex = 16;
            this.labelControl3.Text = "A:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 41);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(18, 13);
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "DA:";
            // 
            // chkTipoImport
            // 
            this.chkTipoImport.Location = new System.Drawing.Point(5, 5);
            this.chkTipoImport.Name = "chkTipoImport";
            this.chkTipoImport.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkTipoImport.Properties.Appearance.Options.UseBackColor = true;
            this.chkTipoImport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkTipoImport.Properties.Columns = 2;
            this.chkTipoImport.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Filtra per Data")});
            this.chkTipoImport.Size = new System.Drawing.Size(175, 30);
            this.chkTipoImport.TabIndex = 11;
            this.chkTipoImport.Visible = false;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(887, 18);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 56);
            this.btnImport.StyleController = this.styleController1;
            this.btnImport.TabIndex = 10;
            this.btnImport.Text = "IMPORTA";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.simpleButton1);
            this.panelControl3.Controls.Add(this.btnResetStato);
            this.panelControl3.Controls.Add(this.idSessione);
            this.panelControl3.Controls.Add(this.checkEdit1);
            this.panelControl3.Controls.Add(this.btnTestSRV);
            this.panelControl3.Controls.Add(this.btnInvia);
            this.panelControl3.Controls.Add(this.btnControllate);
            this.panelControl3.Controls.Add(this.simpleButton2);
            this.panelControl3.Location = new System.Drawing.Point(12, 489);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(972, 42);
            this.panelControl3.TabIndex = 6;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(671, 5);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(170, 36);
            this.simpleButton1.StyleController = this.styleController1;
            this.simpleButton1.TabIndex = 10;
            this.simpleButton1.Text = "INVIA IN LOGO COME CNS";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnResetStato
            // 
            this.btnResetStato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetStato.Location = new System.Drawing.Point(206, 5);
            this.btnResetStato.Name = "btnResetStato";
            this.btnResetStato.Size = new System.Drawing.Size(80, 36);
            this.btnResetStato.StyleController = this.styleController1;
            this.btnResetStato.TabIndex = 9;
            this.btnResetStato.Text = "RESET";
            this.btnResetStato.Click += new System.EventHandler(this.btnResetStato_Click);
            // 
            // idSessione
            // 
            this.idSessione.Location = new System.Drawing.Point(521, 13);
            this.idSessione.Name = "idSessione";
            this.idSessione.Size = new System.Drawing.Size(45, 20);
            this.idSessione.TabIndex = 7;
            this.idSessione.Visible = false;
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(445, 16);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Articoli";
            this.checkEdit1.Size = new System.Drawing.Size(53, 19);
            this.checkEdit1.TabIndex = 6;
            this.checkEdit1.Visible = false;
            // 
            // btnTestSRV
            // 
            this.btnTestSRV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTestSRV.Location = new System.Drawing.Point(158, 5);
            this.btnTestSRV.Name = "btnTestSRV";
            this.btnTestSRV.Size = new System.Drawing.Size(35, 36);
            this.btnTestSRV.StyleController = this.styleController1;
            this.btnTestSRV.TabIndex = 4;
            this.btnTestSRV.Text = "Test SRV";
            this.btnTestSRV.Visible = false;
            this.btnTestSRV.Click += new System.EventHandler(this.btnTestSRV_Click);
            // 
            // btnInvia
            // 
            this.btnInvia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInvia.Location = new System.Drawing.Point(887, 5);
            this.btnInvia.Name = "btnInvia";
            this.btnInvia.Size = new System.Drawing.Size(80, 36);
            this.btnInvia.StyleController = this.styleController1;
            this.btnInvia.TabIndex = 3;
            this.btnInvia.Text = "INVIA";
            this.btnInvia.Click += new System.EventHandler(this.btnInvia_Click);
            // 
            // btnControllate
            // 
            this.btnControllate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnControllate.Location = new System.Drawing.Point(5, 5);
            this.btnControllate.Name = "btnControllate";
            this.btnControllate.Size = new System.Drawing.Size(80, 36);
            this.btnControllate.StyleController = this.styleController1;
            this.btnControllate.TabIndex = 2;
            this.btnControllate.Text = "CONTROLLATE";
            this.btnControllate.Click += new System.EventHandler(this.btnControllate_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton2.Location = new System.Drawing.Point(110, 5);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(40, 36);
            this.simpleButton2.StyleController = this.styleController1;
            this.simpleButton2.TabIndex = 1;
            this.simpleButton2.Text = "DEBUG";
            this.simpleButton2.Visible = false;
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.grdBolle);
            this.panelControl2.Location = new System.Drawing.Point(12, 112);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(972, 373);
            this.panelControl2.TabIndex = 5;
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(24, 46);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(752, 4);
            this.panelControl1.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(756, 8);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(756, 8);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(996, 543);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(976, 377);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl3;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 477);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(976, 46);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl4;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 104);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(976, 100);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // colCATEGORIA
            // 
            this.colCATEGORIA.FieldName = "CATEGORIA";
            this.colCATEGORIA.Name = "colCATEGORIA";
            this.colCATEGORIA.Visible = true;
            this.colCATEGORIA.VisibleIndex = 23;
            // 
            // FrmEvleTra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 543);
            this.Controls.Add(this.layoutControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEvleTra";
            this.Text = "frmEvleTra";
            this.Load += new System.EventHandler(this.FrmEvleTra_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBolle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFine.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInizio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInizio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTipoImport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.idSessione.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
