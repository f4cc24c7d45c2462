/*
 * A dialog that collects a low-to-high order-number range, a low-to-high production-line range and
 * a date into one unbound row of its data container, then closes with OK or Cancel. The
 * constructor stores the passed values and wires the container's events. LoadBlock builds the row
 * and seeds it from those values. SaveRow accepts the row only when both order-number ends are
 * filled. Callers read the entries through DataSure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obdalin.Framework;
using Obdalin.Controls;

namespace Obdalin.Forms
{
	/// <summary>
	/// Confirmation dialog for converting lots.
	/// </summary>
	public class frmLotSure : BaseForm
	{
		private InputTextBox txhSC_ODNOL;
		private InputTextBox txhSC_ODNOH;
		private InputTextBox txhSC_PRNOL;
		private InputTextBox txhSC_PRNOH;
		private InputTextBox txhSC_DATE;
		private Obdalin.Controls.DataContainer dataSure;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null ;
		string _pc_no, _sc_odno,_sc_prno;

		public frmLotSure(string pc_no,string sc_odno,string sc_prno)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_pc_no=pc_no;
			_sc_odno=sc_odno;
			_sc_prno=sc_prno;
			// These handlers are attached after InitializeComponent because dataSure only exists
			// once that call has run.
			Load += new System.EventHandler(frmLotSure_Load);
			dataSure.LoadBlock +=new LoadBlockEventHandler(dataSure_LoadBlock);
			dataSure.SaveRow +=new SaveRowEventHandler(dataSure_SaveRow);
			dataSure.CancelEdit +=new CancelEditEventHandler(dataSure_CancelEdit);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLotSure));
            this.txhSC_ODNOL = new Obdalin.Controls.InputTextBox();
            this.txhSC_ODNOH = new Obdalin.Controls.InputTextBox();
            this.txhSC_PRNOL = new Obdalin.Controls.InputTextBox();
            this.txhSC_PRNOH = new Obdalin.Controls.InputTextBox();
            this.txhSC_DATE = new Obdalin.Controls.InputTextBox();
            this.dataSure = new Obdalin.Controls.DataContainer();
            this.dataSure.SuspendLayout();
            this.SuspendLayout();
            // 
            // txhSC_ODNOL
            // 
            this.txhSC_ODNOL.DataCaption = "工令单号 ";
            this.txhSC_ODNOL.DataColumnName = "sc_odnol";
            this.txhSC_ODNOL.DataText = "0(sc_odnol)";
            this.txhSC_ODNOL.Expression = "";
            this.txhSC_ODNOL.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_ODNOL.FormatInt")));
            this.txhSC_ODNOL.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_ODNOL.FormatNumber")));
            this.txhSC_ODNOL.FormatValue = null;
            this.txhSC_ODNOL.Location = new System.Drawing.Point(15, 18);
            this.txhSC_ODNOL.Name = "txhSC_ODNOL";
            this.txhSC_ODNOL.Size = new System.Drawing.Size(207, 24);
            this.txhSC_ODNOL.TabIndex = 0;
            // 
            // txhSC_ODNOH
            // 
            this.txhSC_ODNOH.DataCaption = "至 ";
            this.txhSC_ODNOH.DataColumnName = "sc_odnoh";
            this.txhSC_ODNOH.DataText = "1(sc_odnoh)";
            this.txhSC_ODNOH.Expression = "";
            this.txhSC_ODNOH.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_ODNOH.FormatInt")));
            this.txhSC_ODNOH.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_ODNOH.FormatNumber")));
            this.txhSC_ODNOH.FormatValue = null;
            this.txhSC_ODNOH.Location = new System.Drawing.Point(250, 18);
            this.txhSC_ODNOH.Name = "txhSC_ODNOH";
            this.txhSC_ODNOH.Size = new System.Drawing.Size(181, 24);
            this.txhSC_ODNOH.TabIndex = 1;
            // 
            // txhSC_PRNOL
            // 
            this.txhSC_PRNOL.DataCaption = "生 产 线 ";
            this.txhSC_PRNOL.DataColumnName = "sc_prnol";
            this.txhSC_PRNOL.DataText = "2(sc_prnol)";
            this.txhSC_PRNOL.Expression = "";
            this.txhSC_PRNOL.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_PRNOL.FormatInt")));
            this.txhSC_PRNOL.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_PRNOL.FormatNumber")));
            this.txhSC_PRNOL.FormatValue = null;
            this.txhSC_PRNOL.Location = new System.Drawing.Point(15, 48);
            this.txhSC_PRNOL.Name = "txhSC_PRNOL";
            this.txhSC_PRNOL.Size = new System.Drawing.Size(207, 24);
            this.txhSC_PRNOL.TabIndex = 2;
            // 
            // txhSC_PRNOH
            // 
            this.txhSC_PRNOH.DataCaption = "至 ";
            this.txhSC_PRNOH.DataColumnName = "sc_prnoh";
            this.txhSC_PRNOH.DataText = "3(sc_prnoh)";
            this.txhSC_PRNOH.Expression = "";
            this.txhSC_PRNOH.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_PRNOH.FormatInt")));
            this.txhSC_PRNOH.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_PRNOH.FormatNumber")));
            this.txhSC_PRNOH.FormatValue = null;
            this.txhSC_PRNOH.Location = new System.Drawing.Point(250, 48);
            this.txhSC_PRNOH.Name = "txhSC_PRNOH";
            this.txhSC_PRNOH.Size = new System.Drawing.Size(181, 24);
            this.txhSC_PRNOH.TabIndex = 3;
            // 
            // txhSC_DATE
            // 
            this.txhSC_DATE.DataCaption = "排产日期 ";
            this.txhSC_DATE.DataColumnName = "sc_date";
            this.txhSC_DATE.DataText = "4(sc_date)";
            this.txhSC_DATE.DataType = Obdalin.Framework.TagDataType.DateTime;
            this.txhSC_DATE.Expression = "";
            this.txhSC_DATE.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_DATE.FormatInt")));
            this.txhSC_DATE.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_DATE.FormatNumber")));
            this.txhSC_DATE.FormatValue = null;
            this.txhSC_DATE.Location = new System.Drawing.Point(15, 78);
            this.txhSC_DATE.Name = "txhSC_DATE";
            this.txhSC_DATE.Size = new System.Drawing.Size(207, 24);
            this.txhSC_DATE.TabIndex = 4;
            // 
            // dataSure
            // 
            this.dataSure.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataSure.Controls.Add(this.txhSC_ODNOL);
            this.dataSure.Controls.Add(this.txhSC_DATE);
            this.dataSure.Controls.Add(this.txhSC_ODNOH);
            this.dataSure.Controls.Add(this.txhSC_PRNOH);
            this.dataSure.Controls.Add(this.txhSC_PRNOL);
            this.dataSure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSure.Location = new System.Drawing.Point(0, 0);
            this.dataSure.Name = "dataSure";
            this.dataSure.Size = new System.Drawing.Size(444, 122);
            this.dataSure.TabIndex = 5;
            // 
            // frmLotSure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 122);
            this.Controls.Add(this.dataSure);
            this.Name = "frmLotSure";
            this.Text = "转途程单确认";
            this.dataSure.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Lets the caller read the entered range and date from the row after the dialog returns.
		/// </summary>
		public Obdalin.Controls.DataContainer DataSure
		{
			get
			{
				return this.dataSure;
			}
		}
		private void dataSure_CancelEdit(object sender, CancelEditEventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
			this.Close();
		}

		private void dataSure_SaveRow(object sender, SaveRowEventArgs e)
		{
			dataSure.DataSave();
			string sc_odnol=dataSure["sc_odnol"].ToString();
			string sc_odnoh=dataSure["sc_odnoh"].ToString();
			// If either order-number end is empty, the method shows a message and returns without
			// setting DialogResult, so the dialog stays open for correction.
			if(sc_odnol.Equals("")||sc_odnoh.Equals(""))
			{dataSure.PreUpdate();MessageBox.Show("请输入工单号吗!");return;}
			
			this.DialogResult=DialogResult.OK;
			this.Close();
		}

		private void dataSure_LoadBlock(object sender, LoadBlockEventArgs e)
		{
			dataSure.SecurityBrow=true;
			// These column names match each text box's DataColumnName. Every column is CHAR, so
			// the date is held as text too.
			dataSure.CreateDataSource
				("sc_odnol CHAR,sc_odnoh CHAR,sc_prnol CHAR,sc_prnoh CHAR,sc_date CHAR");
			dataSure.PreInsert();
			// Low and high ends start equal. For example, an order number "A1" gives the range A1
			// to A1, which covers one order.
			dataSure["sc_odnol"]=_sc_odno;
			dataSure["sc_odnoh"]=_sc_odno;
			dataSure["sc_prnol"]=_sc_prno;
			dataSure["sc_prnoh"]=_sc_prno;
			dataSure["sc_date"]=APTime.DateYmd;
		}

		private void frmLotSure_Load(object sender, EventArgs e)
		{
			this.dataSure.DBMove(TagDBMoveMethod.First);
		}
	}
}
