/*
 * A Windows Forms form that shows one header record in dataSC40H and four detail lists on tabs.
 * Each detail list is loaded from SC40Client using the current header's el_sno. Header and D1 rows
 * are saved or deleted through SC40Client calls made from container events, and D2 to D4 have only
 * load handlers. When a guid is passed in, that record is fetched on Load; otherwise the header
 * moves to its first record. The static SC40A.isOpenB flag is set when the form is built and
 * cleared when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using Obdalin.Controls;
using Obdalin.Framework;
using Obdalin.ClientLibrary;

namespace Obdalin.Forms
{
    public class SC40B : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stays null when the parameterless constructor is used; SC40B_Load reads it to choose
        /// between a guid lookup and a plain DBMove(First).
        /// </summary>
        private string _dataGuid = null;
        private FunButtons funButtons1;
        private InputTextBox txhSC_FROZEN;
        private InputTextBox txhSC_ODNO;
        private InputTextBox txhSC_PRNO;
        private InputTextBox txhEL_NO;
        private InputTextBox txhBO_RUNO;
        private DataContainer dataSC40H;
        private Labels lblSure;
        private InputTextBox txhSC_FDATE;
        private InputTextBox txhEL_SNO;
        private InputTextBox txhR_EL_NO;
        private TabTControl tabTControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private DataContainer dataSC40D1;
        private DataGridViews grdSC40D1;
        private DataContainer dataSC40D2;
        private DataGridViews grdSC40D2;
        private DataContainer dataSC40D3;
        private DataGridViews grdSC40D3;
        private DataContainer dataSC40D4;
        private DataGridViews grdSC40D4;

        public SC40B()
        {
            InitializeComponent();
            // Init wires handlers onto controls that InitializeComponent creates, so it has to run
            // after it; called earlier, every event hookup would hit null fields.
            this.Init();
        }

        public SC40B(string guid)
        {
            InitializeComponent();
            this._dataGuid = guid;
            this.Init();
        }

        private void Init()
        {
            this.SelectDataConH = this.dataSC40H;
            // The header-load paths below call DBMove(First) on SelectDataConD, so they refresh
            // dataSC40D1 but not the other three detail containers.
            this.SelectDataConD = this.dataSC40D1;

            Obdalin.Controls.Client.WriteFormControls(typeof(SC40B), this);

            // Shared static state with SC40A, kept true for this form's lifetime and reset in
            // SC40B_FormClosing.
            SC40A.isOpenB = true;
            this.Load += new EventHandler(SC40B_Load);
            this.FormClosing += new FormClosingEventHandler(SC40B_FormClosing);
            this.dataSC40H.LoadBlock += new LoadBlockEventHandler(dataSC40H_LoadBlock);
            this.dataSC40H.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataSC40H_BeforeDataDelete);
            this.dataSC40H.AfterDataDelete += new AfterDataDeleteEventHandler(dataSC40H_AfterDataDelete);
            this.dataSC40H.BeforeAction += new BeforeActionEventHandler(dataSC40H_BeforeAction);
            this.dataSC40H.BrowerChange += new BrowerChangeEventHandler(dataSC40H_BrowerChange);
            this.dataSC40H.SaveRow += new SaveRowEventHandler(dataSC40H_SaveRow);

            this.dataSC40D1.LoadBlock += new LoadBlockEventHandler(dataSC40D1_LoadBlock);
            this.dataSC40D1.SaveRow += new SaveRowEventHandler(dataSC40D1_SaveRow);
            this.dataSC40D1.BeforeAction += new BeforeActionEventHandler(dataSC40D1_BeforeAction);
            this.dataSC40D1.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataSC40D1_BeforeDataDelete);
            this.dataSC40D1.AfterDataDelete += new AfterDataDeleteEventHandler(dataSC40D1_AfterDataDelete);

            this.dataSC40D2.LoadBlock += new LoadBlockEventHandler(dataSC40D2_LoadBlock);
            this.dataSC40D3.LoadBlock += new LoadBlockEventHandler(dataSC40D3_LoadBlock);
            this.dataSC40D4.LoadBlock += new LoadBlockEventHandler(dataSC40D4_LoadBlock);
            this.funButtons1.ButtonClick += new FunButtonsEventHangler(funButtons1_ButtonClick);
            this.funButtons1.MenuQueryClick += new FunMenusEventHangler(funButtons1_MenuQueryClick);
        }

        void SC40B_FormClosing(object sender, FormClosingEventArgs e)
        {
            SC40A.isOpenB = false;
        }

        /// <summary>
        /// Handles the menu entry that the button bar declares under key Q1; any other key returns
        /// before the lookup window opens.
        /// </summary>
        void funButtons1_MenuQueryClick(object sender, FunMenusEventArgs e)
        {
            ExchTable et, et1;
            switch (e.MenuKey)
            {
                case "Q1": break;
                default:
                    return;
            }
            et = Client.OpenWin("产品序号", "100", "select el_sno from messc40h", "el_sno");
            // No selection in the lookup window leaves the current header untouched.
            if (et.Count <= 0) return;
            // The chosen el_sno values become the filter for GetDataH, the same call the header's
            // LoadBlock makes with DBMoveKeys text. A null result keeps the old data.
            et1 = SC40Client.Instance.GetDataH(et.ValueList("el_sno"), TagDBMoveMethod.DataSet);
            if (et1 == null) return;
            this.dataSC40H.ExchTable = et1;
            this.SelectDataConD.DBMove(TagDBMoveMethod.First);
        }

        /// <summary>
        /// For Close, Delete and Review, sets ClickOK on any tab except index 0. On the first tab,
        /// and for every other button type, the event args are left as they came.
        /// </summary>
        private void funButtons1_ButtonClick(object sender, FunButtonsEventArgs e)
        {
            switch (e.EventType)
            {
                case FunButtonsEventType.Close:
                case FunButtonsEventType.Delete:
                case FunButtonsEventType.Review:
                    if (this.tabTControl1.SelectedIndex != 0)
                    {
                        e.ClickOK = true;
                    }
                    break;
            }
        }

        void dataSC40D1_AfterDataDelete(object sender, AfterDataDeleteEventArgs e)
        {
            // Reloads D1 after a delete so the grid matches what the server now holds.
            this.dataSC40D1.ReLoad();
        }

        void dataSC40D1_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            string guid = this.dataSC40D1["guid"].ToString();
            // The container's delete is cancelled whenever the server-side DeleteD1 reports
            // failure, so the row stays visible.
            e.CalcelDelete = !SC40Client.Instance.DeleteD1(guid);
        }

        void dataSC40D1_BeforeAction(object sender, BeforeActionEventArgs e)
        {
            if (this.dataSC40D1.DataEditMode == TagEditMode.Insert)
            {
                // A new D1 row takes the header's el_sno as its key. seq_no is derived by
                // Clientlib.NoSEQ from messc40d1 rows with that same el_sno.
                string el_sno = this.dataSC40H["el_sno"].ToString();
                this.dataSC40D1["el_sno"] = el_sno;
                this.dataSC40D1["seq_no"] = Clientlib.NoSEQ("seq_no", "messc40d1", "el_sno", el_sno);
            }
        }

        void dataSC40D1_SaveRow(object sender, SaveRowEventArgs e)
        {
            ExchTable et = SC40Client.Instance.SaveDataD1(this.dataSC40D1.PackRow());
            // A null result from SaveDataD1 skips DataSave, so the row keeps its unsaved values
            // and its edit mode.
            if (et != null)
            {
                // The mode is read before DataSave so the switch uses the mode the row was saved
                // in. Insert saves are followed by PreInsert and edit saves by PreUpdate; other
                // modes call neither.
                TagEditMode editmode = this.dataSC40D1.DataEditMode;
                this.dataSC40D1.DataSave(et);

                switch (editmode)
                {
                    case TagEditMode.Insert:
                        this.dataSC40D1.PreInsert();
                        break;
                    case TagEditMode.Edit:
                        this.dataSC40D1.PreUpdate();
                        break;
                }
            }
        }

        void dataSC40D1_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            // The D1 load depends on the header's current row, so it follows whichever header
            // record is selected.
            string el_sno = this.dataSC40H["el_sno"].ToString();
            ExchTable et = SC40Client.Instance.GetDataD1(el_sno);
            if (et != null)
            {
                this.dataSC40D1.ExchTable = et;
            }
        }

        void SC40B_Load(object sender, EventArgs e)
        {
            // With a guid, the record is fetched directly. If GetGuid returns null, nothing is
            // loaded and no detail move happens.
            if (this._dataGuid != null)
            {
                ExchTable et = SC40Client.Instance.GetGuid(this._dataGuid);
                if (et != null)
                {
                    this.dataSC40H.ExchTable = et;
                    this.SelectDataConD.DBMove(TagDBMoveMethod.First);
                }
            }
            else
            {
                this.dataSC40H.DBMove(TagDBMoveMethod.First);
            }
        }

        void dataSC40H_SaveRow(object sender, SaveRowEventArgs e)
        {
            // The header row is packed and sent to SaveDataH. Only a non-null reply is written
            // back through DataSave.
            ExchTable et = SC40Client.Instance.SaveDataH(this.dataSC40H.PackRow());
            if (et != null)
            {
                TagEditMode editmode = this.dataSC40H.DataEditMode;
                this.dataSC40H.DataSave(et);
                switch (editmode)
                {
                    case TagEditMode.Insert:
                        break;
                    case TagEditMode.Edit:
                        break;
                }
            }
        }

        void dataSC40H_BrowerChange(object sender, BrowerChangeEventArgs e)
        {
            // Refreshes the red lblSure text from SureString on each browse change of the header.
            this.lblSure.LableText = this.dataSC40H.SureString();
        }

        void dataSC40H_BeforeAction(object sender, BeforeActionEventArgs e)
        {
            // Defaults for a new header: today's date from APTime.DateYmd, sc_frozen set to "2"
            // and sc_qty set to 1.
            if (this.dataSC40H.DataEditMode == TagEditMode.Insert)
            {
                this.dataSC40H["sc_date"] = APTime.DateYmd;
                this.dataSC40H["sc_frozen"] = "2";
                this.dataSC40H["sc_qty"] = 1;
            }
        }

        void dataSC40H_AfterDataDelete(object sender, AfterDataDeleteEventArgs e)
        {
            this.dataSC40H.ReLoad();
        }

        void dataSC40H_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            string guid = this.dataSC40H["guid"].ToString();
            // Same rule as the D1 delete: a false DeleteH result cancels the delete.
            e.CalcelDelete = !SC40Client.Instance.DeleteH(guid);
        }

        void dataSC40H_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            // DBMoveKeys turns the load event into filter text, and the event's LoadMethod goes to
            // GetDataH with it. A null reply leaves the header and D1 unchanged.
            string whereText = this.dataSC40H.DBMoveKeys(e);
            ExchTable et = SC40Client.Instance.GetDataH(whereText, e.LoadMethod);
            if (et != null)
            {
                this.dataSC40H.ExchTable = et;
                this.SelectDataConD.DBMove(TagDBMoveMethod.First);
            }
        }

        void dataSC40D2_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            // D2, D3 and D4 follow one pattern: fetch by the header's el_sno, and replace the
            // ExchTable only on a non-null result.
            string el_sno = this.dataSC40H["el_sno"].ToString();
            ExchTable et = SC40Client.Instance.GetDataD2(el_sno);
            if (et != null)
            {
                this.dataSC40D2.ExchTable = et;
            }
        }

        void dataSC40D3_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            string el_sno = this.dataSC40H["el_sno"].ToString();
            ExchTable et = SC40Client.Instance.GetDataD3(el_sno);
            if (et != null)
            {
                this.dataSC40D3.ExchTable = et;
            }
        }

        void dataSC40D4_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            string el_sno = this.dataSC40H["el_sno"].ToString();
            ExchTable et = SC40Client.Instance.GetDataD4(el_sno);
            if (et != null)
            {
                this.dataSC40D4.ExchTable = et;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only if it was created; the
            // base form then disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a button bar, a header container holding eight input boxes and a
        /// label, and a tab control whose four pages each wrap one container around a read-only
        /// grid that does not allow added rows. The controls are added to the form in the order
        /// tabs, header, buttons. WinForms docks the last added control first, so the bar takes the
        /// top, the header sits below it and the tabs fill the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SC40B));
            this.funButtons1 = new Obdalin.Controls.FunButtons();
            this.dataSC40H = new Obdalin.Controls.DataContainer();
            this.txhR_EL_NO = new Obdalin.Controls.InputTextBox();
            this.txhEL_SNO = new Obdalin.Controls.InputTextBox();
            this.txhBO_RUNO = new Obdalin.Controls.InputTextBox();
            this.txhSC_FDATE = new Obdalin.Controls.InputTextBox();
            this.lblSure = new Obdalin.Controls.Labels();
            this.txhEL_NO = new Obdalin.Controls.InputTextBox();
            this.txhSC_PRNO = new Obdalin.Controls.InputTextBox();
            this.txhSC_FROZEN = new Obdalin.Controls.InputTextBox();
            this.txhSC_ODNO = new Obdalin.Controls.InputTextBox();
            this.tabTControl1 = new Obdalin.Controls.TabTControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataSC40D1 = new Obdalin.Controls.DataContainer();
            this.grdSC40D1 = new Obdalin.Controls.DataGridViews(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataSC40D2 = new Obdalin.Controls.DataContainer();
            this.grdSC40D2 = new Obdalin.Controls.DataGridViews(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataSC40D3 = new Obdalin.Controls.DataContainer();
            this.grdSC40D3 = new Obdalin.Controls.DataGridViews(this.components);
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataSC40D4 = new Obdalin.Controls.DataContainer();
            this.grdSC40D4 = new Obdalin.Controls.DataGridViews(this.components);
            this.dataSC40H.SuspendLayout();
            this.tabTControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.dataSC40D1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSC40D1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.dataSC40D2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSC40D2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.dataSC40D3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSC40D3)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.dataSC40D4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSC40D4)).BeginInit();
            this.SuspendLayout();
            // 
            // funButtons1
            // 
            this.funButtons1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.funButtons1.Caption = "";
            this.funButtons1.Dock = System.Windows.Forms.DockStyle.Top;
            this.funButtons1.EditFunButton = new Obdalin.Controls.FunbarRange("", "111111010000111111111", "", "", "Q1,产品序号查询,True;");
            this.funButtons1.IsEdit = false;
            this.funButtons1.Location = new System.Drawing.Point(0, 0);
            this.funButtons1.Name = "funButtons1";
            this.funButtons1.Size = new System.Drawing.Size(792, 33);
            this.funButtons1.TabIndex = 0;
            // 
            // dataSC40H
            // 
            this.dataSC40H.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataSC40H.Controls.Add(this.txhR_EL_NO);
            this.dataSC40H.Controls.Add(this.txhEL_SNO);
            this.dataSC40H.Controls.Add(this.txhBO_RUNO);
            this.dataSC40H.Controls.Add(this.txhSC_FDATE);
            this.dataSC40H.Controls.Add(this.lblSure);
            this.dataSC40H.Controls.Add(this.txhEL_NO);
            this.dataSC40H.Controls.Add(this.txhSC_PRNO);
            this.dataSC40H.Controls.Add(this.txhSC_FROZEN);
            this.dataSC40H.Controls.Add(this.txhSC_ODNO);
            this.dataSC40H.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataSC40H.Location = new System.Drawing.Point(0, 33);
            this.dataSC40H.Name = "dataSC40H";
            this.dataSC40H.Size = new System.Drawing.Size(792, 102);
            this.dataSC40H.TabIndex = 1;
            // 
            // txhR_EL_NO
            // 
            this.txhR_EL_NO.DataCaption = "品名规格";
            this.txhR_EL_NO.DataColumnName = "r_el_no";
            this.txhR_EL_NO.DataText = "16(r_el_no)";
            this.txhR_EL_NO.Expression = "";
            this.txhR_EL_NO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhR_EL_NO.FormatInt")));
            this.txhR_EL_NO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhR_EL_NO.FormatNumber")));
            this.txhR_EL_NO.FormatValue = null;
            this.txhR_EL_NO.Location = new System.Drawing.Point(275, 69);
            this.txhR_EL_NO.Name = "txhR_EL_NO";
            this.txhR_EL_NO.Size = new System.Drawing.Size(449, 24);
            this.txhR_EL_NO.TabIndex = 16;
            // 
            // txhEL_SNO
            // 
            this.txhEL_SNO.DataCaption = "产品序号";
            this.txhEL_SNO.DataColumnName = "el_sno";
            this.txhEL_SNO.DataText = "1(el_sno)";
            this.txhEL_SNO.Expression = "";
            this.txhEL_SNO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhEL_SNO.FormatInt")));
            this.txhEL_SNO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhEL_SNO.FormatNumber")));
            this.txhEL_SNO.FormatValue = null;
            this.txhEL_SNO.Location = new System.Drawing.Point(11, 9);
            this.txhEL_SNO.Name = "txhEL_SNO";
            this.txhEL_SNO.Size = new System.Drawing.Size(244, 24);
            this.txhEL_SNO.TabIndex = 1;
            // 
            // txhBO_RUNO
            // 
            this.txhBO_RUNO.DataCaption = "制造途程";
            this.txhBO_RUNO.DataColumnName = "bo_runo";
            this.txhBO_RUNO.DataText = "9(bo_runo)";
            this.txhBO_RUNO.DisplayColumnName = "r_bo_runo";
            this.txhBO_RUNO.Expression = "";
            this.txhBO_RUNO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhBO_RUNO.FormatInt")));
            this.txhBO_RUNO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhBO_RUNO.FormatNumber")));
            this.txhBO_RUNO.FormatValue = null;
            this.txhBO_RUNO.Location = new System.Drawing.Point(275, 39);
            this.txhBO_RUNO.Name = "txhBO_RUNO";
            this.txhBO_RUNO.SelectMode = Obdalin.Framework.TagSelectMode.DataCaption;
            this.txhBO_RUNO.Size = new System.Drawing.Size(222, 24);
            this.txhBO_RUNO.TabIndex = 9;
            this.txhBO_RUNO.WinColumnWidth = "100,200";
            this.txhBO_RUNO.WinOrderKey = "bo_runo";
            this.txhBO_RUNO.WinSelectSource = "select bo_runo,bo_remk from mesbo03h";
            this.txhBO_RUNO.WinTitle = "途程代号,说明";
            // 
            // txhSC_FDATE
            // 
            this.txhSC_FDATE.DataCaption = "预定完成";
            this.txhSC_FDATE.DataColumnName = "sc_fdate";
            this.txhSC_FDATE.DataText = "12(sc_fdate)";
            this.txhSC_FDATE.DataType = Obdalin.Framework.TagDataType.DateTime;
            this.txhSC_FDATE.Expression = "";
            this.txhSC_FDATE.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_FDATE.FormatInt")));
            this.txhSC_FDATE.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_FDATE.FormatNumber")));
            this.txhSC_FDATE.FormatValue = null;
            this.txhSC_FDATE.Location = new System.Drawing.Point(522, 39);
            this.txhSC_FDATE.Name = "txhSC_FDATE";
            this.txhSC_FDATE.Size = new System.Drawing.Size(202, 24);
            this.txhSC_FDATE.TabIndex = 12;
            // 
            // lblSure
            // 
            this.lblSure.DataColumnName = "rtd_symd";
            this.lblSure.ForeColor = System.Drawing.Color.Red;
            this.lblSure.LableText = "";
            this.lblSure.Location = new System.Drawing.Point(275, 39);
            this.lblSure.Name = "lblSure";
            this.lblSure.Size = new System.Drawing.Size(130, 24);
            this.lblSure.TabIndex = 5;
            this.lblSure.TextAlign = Obdalin.Framework.TagAlignment.LEFT;
            // 
            // txhEL_NO
            // 
            this.txhEL_NO.DataCaption = "料品编号";
            this.txhEL_NO.DataColumnName = "el_no";
            this.txhEL_NO.DataText = "14(el_no)";
            this.txhEL_NO.Expression = "";
            this.txhEL_NO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhEL_NO.FormatInt")));
            this.txhEL_NO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhEL_NO.FormatNumber")));
            this.txhEL_NO.FormatValue = null;
            this.txhEL_NO.Location = new System.Drawing.Point(11, 69);
            this.txhEL_NO.Name = "txhEL_NO";
            this.txhEL_NO.SelectMode = Obdalin.Framework.TagSelectMode.DataCaption;
            this.txhEL_NO.Size = new System.Drawing.Size(244, 24);
            this.txhEL_NO.TabIndex = 14;
            this.txhEL_NO.WinColumnWidth = "100,200,80";
            this.txhEL_NO.WinOrderKey = "el_no";
            this.txhEL_NO.WinSelectSource = "select el_no,el_name+el_size r_el_no,el_unit r_el_unit from mesel00h where el_in" +
                "vid <> \'M\'";
            this.txhEL_NO.WinSelectVal = "el_no,r_el_no,r_el_unit";
            this.txhEL_NO.WinTitle = "料品编号,品名及规格,单位";
            // 
            // txhSC_PRNO
            // 
            this.txhSC_PRNO.DataCaption = "生 产 线";
            this.txhSC_PRNO.DataColumnName = "sc_prno";
            this.txhSC_PRNO.DataText = "7(sc_prno)";
            this.txhSC_PRNO.DisplayColumnName = "r_sc_prno";
            this.txhSC_PRNO.Expression = "";
            this.txhSC_PRNO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_PRNO.FormatInt")));
            this.txhSC_PRNO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_PRNO.FormatNumber")));
            this.txhSC_PRNO.FormatValue = null;
            this.txhSC_PRNO.Location = new System.Drawing.Point(11, 39);
            this.txhSC_PRNO.Name = "txhSC_PRNO";
            this.txhSC_PRNO.SelectMode = Obdalin.Framework.TagSelectMode.DataCaption;
            this.txhSC_PRNO.Size = new System.Drawing.Size(244, 24);
            this.txhSC_PRNO.TabIndex = 7;
            this.txhSC_PRNO.WinColumnWidth = "100,200";
            this.txhSC_PRNO.WinOrderKey = "sc_prno";
            this.txhSC_PRNO.WinSelectSource = "select sc_prno,sc_prna r_sc_prno from mespb04h";
            this.txhSC_PRNO.WinSelectVal = "sc_prno,r_sc_prno";
            this.txhSC_PRNO.WinTitle = "代号,名称";
            // 
            // txhSC_FROZEN
            // 
            this.txhSC_FROZEN.DataCaption = "单据状态";
            this.txhSC_FROZEN.DataColumnName = "sc_frozen";
            this.txhSC_FROZEN.DataText = "5(sc_frozen)";
            this.txhSC_FROZEN.DataType = Obdalin.Framework.TagDataType.Enum;
            this.txhSC_FROZEN.DisplayColumnName = "r_sc_frozen";
            this.txhSC_FROZEN.Expression = "";
            this.txhSC_FROZEN.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_FROZEN.FormatInt")));
            this.txhSC_FROZEN.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_FROZEN.FormatNumber")));
            this.txhSC_FROZEN.FormatValue = null;
            this.txhSC_FROZEN.Location = new System.Drawing.Point(522, 9);
            this.txhSC_FROZEN.Name = "txhSC_FROZEN";
            this.txhSC_FROZEN.SelectMode = Obdalin.Framework.TagSelectMode.DataCaption;
            this.txhSC_FROZEN.Size = new System.Drawing.Size(202, 24);
            this.txhSC_FROZEN.TabIndex = 5;
            this.txhSC_FROZEN.WinOrderKey = "enmsc_frozen";
            // 
            // txhSC_ODNO
            // 
            this.txhSC_ODNO.DataCaption = "工单号码";
            this.txhSC_ODNO.DataColumnName = "sc_odno";
            this.txhSC_ODNO.DataText = "3(sc_odno)";
            this.txhSC_ODNO.Expression = "";
            this.txhSC_ODNO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_ODNO.FormatInt")));
            this.txhSC_ODNO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_ODNO.FormatNumber")));
            this.txhSC_ODNO.FormatValue = null;
            this.txhSC_ODNO.Location = new System.Drawing.Point(275, 9);
            this.txhSC_ODNO.Name = "txhSC_ODNO";
            this.txhSC_ODNO.Size = new System.Drawing.Size(222, 24);
            this.txhSC_ODNO.TabIndex = 3;
            // 
            // tabTControl1
            // 
            this.tabTControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabTControl1.Controls.Add(this.tabPage1);
            this.tabTControl1.Controls.Add(this.tabPage2);
            this.tabTControl1.Controls.Add(this.tabPage3);
            this.tabTControl1.Controls.Add(this.tabPage4);
            this.tabTControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTControl1.HotTrack = true;
            this.tabTControl1.Location = new System.Drawing.Point(0, 135);
            this.tabTControl1.Name = "tabTControl1";
            this.tabTControl1.SelectedIndex = 0;
            this.tabTControl1.Size = new System.Drawing.Size(792, 438);
            this.tabTControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataSC40D1);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(784, 412);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "制造途程";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataSC40D1
            // 
            this.dataSC40D1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataSC40D1.ContainerType = Obdalin.Framework.TagContainerType.DataGridView;
            this.dataSC40D1.Controls.Add(this.grdSC40D1);
            this.dataSC40D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSC40D1.Location = new System.Drawing.Point(3, 3);
            this.dataSC40D1.Name = "dataSC40D1";
            this.dataSC40D1.Size = new System.Drawing.Size(778, 406);
            this.dataSC40D1.TabIndex = 0;
            // 
            // grdSC40D1
            // 
            this.grdSC40D1.AllowUserToAddRows = false;
            this.grdSC40D1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdSC40D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSC40D1.Location = new System.Drawing.Point(0, 0);
            this.grdSC40D1.Name = "grdSC40D1";
            this.grdSC40D1.ReadOnly = true;
            this.grdSC40D1.RowHeadersVisible = false;
            this.grdSC40D1.RowTemplate.Height = 23;
            this.grdSC40D1.Size = new System.Drawing.Size(774, 402);
            this.grdSC40D1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataSC40D2);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(784, 404);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "刷卡记录";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataSC40D2
            // 
            this.dataSC40D2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataSC40D2.ContainerType = Obdalin.Framework.TagContainerType.DataGridView;
            this.dataSC40D2.Controls.Add(this.grdSC40D2);
            this.dataSC40D2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSC40D2.Location = new System.Drawing.Point(3, 3);
            this.dataSC40D2.Name = "dataSC40D2";
            this.dataSC40D2.Size = new System.Drawing.Size(778, 398);
            this.dataSC40D2.TabIndex = 0;
            // 
            // grdSC40D2
            // 
            this.grdSC40D2.AllowUserToAddRows = false;
            this.grdSC40D2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSC40D2.Location = new System.Drawing.Point(0, 0);
            this.grdSC40D2.Name = "grdSC40D2";
            this.grdSC40D2.ReadOnly = true;
            this.grdSC40D2.RowHeadersVisible = false;
            this.grdSC40D2.RowTemplate.Height = 23;
            this.grdSC40D2.Size = new System.Drawing.Size(774, 394);
            this.grdSC40D2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataSC40D3);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(784, 404);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "制程品质";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dataSC40D3
            // 
            this.dataSC40D3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataSC40D3.ContainerType = Obdalin.Framework.TagContainerType.DataGridView;
            this.dataSC40D3.Controls.Add(this.grdSC40D3);
            this.dataSC40D3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSC40D3.Location = new System.Drawing.Point(0, 0);
            this.dataSC40D3.Name = "dataSC40D3";
            this.dataSC40D3.Size = new System.Drawing.Size(784, 404);
            this.dataSC40D3.TabIndex = 0;
            // 
            // grdSC40D3
            // 
            this.grdSC40D3.AllowUserToAddRows = false;
            this.grdSC40D3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSC40D3.Location = new System.Drawing.Point(0, 0);
            this.grdSC40D3.Name = "grdSC40D3";
            this.grdSC40D3.ReadOnly = true;
            this.grdSC40D3.RowHeadersVisible = false;
            this.grdSC40D3.RowTemplate.Height = 23;
            this.grdSC40D3.Size = new System.Drawing.Size(780, 400);
            this.grdSC40D3.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataSC40D4);
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(784, 404);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "物料消耗";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dataSC40D4
            // 
            this.dataSC40D4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataSC40D4.ContainerType = Obdalin.Framework.TagContainerType.DataGridView;
            this.dataSC40D4.Controls.Add(this.grdSC40D4);
            this.dataSC40D4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSC40D4.Location = new System.Drawing.Point(0, 0);
            this.dataSC40D4.Name = "dataSC40D4";
            this.dataSC40D4.Size = new System.Drawing.Size(784, 404);
            this.dataSC40D4.TabIndex = 0;
            // 
            // grdSC40D4
            // 
            this.grdSC40D4.AllowUserToAddRows = false;
            this.grdSC40D4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSC40D4.Location = new System.Drawing.Point(0, 0);
            this.grdSC40D4.Name = "grdSC40D4";
            this.grdSC40D4.ReadOnly = true;
            this.grdSC40D4.RowHeadersVisible = false;
            this.grdSC40D4.RowTemplate.Height = 23;
            this.grdSC40D4.Size = new System.Drawing.Size(780, 400);
            this.grdSC40D4.TabIndex = 0;
            // 
            // SC40B
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.tabTControl1);
            this.Controls.Add(this.dataSC40H);
            this.Controls.Add(this.funButtons1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SC40B";
            this.Text = "产品制造途程单";
            this.dataSC40H.ResumeLayout(false);
            this.tabTControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.dataSC40D1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSC40D1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.dataSC40D2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSC40D2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.dataSC40D3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSC40D3)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.dataSC40D4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSC40D4)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
