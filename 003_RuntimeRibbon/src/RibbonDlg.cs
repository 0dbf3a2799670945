/*
 * Modal dialog that shows a fixed list of menu names and hands the user's choice back through
 * public fields once it closes. The create click checks that the limit is a whole number from 1 to
 * 5, then records it along with the selected names and create mode. The delete click records only
 * the selected names and delete mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;

namespace RuntimeRibbon
{
	/// <summary>
	/// Summary description for RibbonDlg.
	/// </summary>
	public class RibbonDlg : Form
	{
        /// <summary>
        /// The list is sorted, so it shows these names alphabetically rather than in this order.
        /// </summary>
        private string[] menuList = { "ARCPak", "Beam", "Catasto", "CPAK", "CpBlock", "FEPak", "GestImmagini", "MapBrowser", "MapCom", "MapDBaseView", "MapUtil", "SHPImport", "Stratigrafia", "IxraTix" };
        #region fields
        private ListBox			MenuList;
		private Button			CrateRibbon;
		private Button			CancelButton;
		private TextBox textBox1;
        private LinkLabel IxraRixLink;
        private TextBox MaxNumber;
		private RadioButton rMaxBtnPerRow;
		private RadioButton rMaxRow;
		private Button DeleteRibbon;
        private IContainer components;

        #endregion

        #region methods
        public RibbonDlg()
		{
			InitializeComponent();
		}
		#endregion

		private void RibbonDlg_Load(object sender, EventArgs e)
		{
            MenuList.DataSource = this.menuList;
            // The link covers characters 0 to 9 of the label, and the click handler opens the link
            // data.
            IxraRixLink.Links.Add(0, 10, "www.nordvale.example");
            // By default the limit applies to rows, and the limit is 2.
            rMaxRow.Checked = true;
            rMaxBtnPerRow.Checked = false;
			MaxNumber.Text = "2";
		}

		private void CrateRibbon_Click(object sender, EventArgs e)
		{
			// The list is replaced before validation, so a rejected limit leaves callers an empty
			// selection, with m_createRibbon and the limit unchanged; the dialog then stays open.
			this.menuSelected = new List<string>();
            int maxNumber;
            // For example, "0", "6" and "abc" are all rejected.
            if (!int.TryParse(MaxNumber.Text, out maxNumber) || maxNumber < 1 || maxNumber > 5)
			{
				MessageBox.Show("Il numero di righe deve essere compreso tra 1 e 5!");
				this.DialogResult = DialogResult.None;
				return;
			}
			this.m_MaxNumber = maxNumber;
			// True means the limit counts buttons per row, and false means it counts rows.
			this.m_bNbr = rMaxBtnPerRow.Checked;
            foreach (string item in this.MenuList.SelectedItems) this.menuSelected.Add(item);
			this.m_createRibbon = true;
        }

		private void DeleteRibbon_Click(object sender, EventArgs e)
		{
			// There is no limit check here, so m_MaxNumber and m_bNbr keep whatever values they
			// had before.
			this.menuSelected = new List<string>();
            foreach (string item in this.MenuList.SelectedItems) this.menuSelected.Add(item);
            this.m_createRibbon = false;
        }

        private void IxraRixLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs ev)
        {
            System.Diagnostics.Process.Start(ev.Link.LinkData as string);
        }

        /// <summary>
        /// Stays null until the create or delete button is clicked.
        /// </summary>
        public List<string> menuSelected;

        public int m_MaxNumber;
        public bool m_bNbr;
        public bool m_createRibbon;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RibbonDlg));
            this.MenuList = new ListBox();
            this.CrateRibbon = new Button();
            this.CancelButton = new Button();
            this.textBox1 = new TextBox();
            this.IxraRixLink = new LinkLabel();
            this.MaxNumber = new TextBox();
            this.rMaxBtnPerRow = new RadioButton();
            this.rMaxRow = new RadioButton();
            this.DeleteRibbon = new Button();
            this.SuspendLayout();

            this.MenuList.FormattingEnabled = true;
            this.MenuList.Location = new System.Drawing.Point(12, 151);
            this.MenuList.Name = "MenuList";
            this.MenuList.ScrollAlwaysVisible = true;
            this.MenuList.SelectionMode = SelectionMode.MultiExtended;
            this.MenuList.Size = new System.Drawing.Size(230, 160);
            this.MenuList.Sorted = true;
            this.MenuList.TabIndex = 0;

            this.CrateRibbon.DialogResult = DialogResult.OK;
            this.CrateRibbon.Location = new System.Drawing.Point(12, 367);
            this.CrateRibbon.Name = "CrateRibbon";
            this.CrateRibbon.Size = new System.Drawing.Size(107, 23);
            this.CrateRibbon.TabIndex = 1;
            this.CrateRibbon.Text = "Creazione Ribbon";
            this.CrateRibbon.UseVisualStyleBackColor = true;
            this.CrateRibbon.Click += new EventHandler(this.CrateRibbon_Click);

            this.CancelButton.DialogResult = DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(12, 396);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(107, 23);
            this.CancelButton.TabIndex = 2;
            this.CancelButton.Text = "Annulla";
            this.CancelButton.UseVisualStyleBackColor = true;

            this.textBox1.Location = new System.Drawing.Point(15, 7);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(227, 138);
            this.textBox1.TabIndex = 3;
            this.textBox1.Text = resources.GetString("textBox1.Text");

            this.IxraRixLink.AutoSize = true;
            this.IxraRixLink.Location = new System.Drawing.Point(160, 401);
            this.IxraRixLink.Name = "IxraRixLink";
            this.IxraRixLink.Size = new System.Drawing.Size(55, 13);
            this.IxraRixLink.TabIndex = 4;
            this.IxraRixLink.TabStop = true;
            this.IxraRixLink.Text = "www.nordvale.example";
            this.IxraRixLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.IxraRixLink_LinkClicked);

            this.MaxNumber.Location = new System.Drawing.Point(192, 328);
            this.MaxNumber.Name = "MaxNumber";
            this.MaxNumber.Size = new System.Drawing.Size(50, 20);
            this.MaxNumber.TabIndex = 6;

            this.rMaxBtnPerRow.AutoSize = true;
            this.rMaxBtnPerRow.Location = new System.Drawing.Point(12, 323);
            this.rMaxBtnPerRow.Name = "rMaxBtnPerRow";
            this.rMaxBtnPerRow.Size = new System.Drawing.Size(144, 17);
            this.rMaxBtnPerRow.TabIndex = 7;
            this.rMaxBtnPerRow.TabStop = true;
            this.rMaxBtnPerRow.Text = "Max num. bottoni per riga";
            this.rMaxBtnPerRow.UseVisualStyleBackColor = true;

            this.rMaxRow.AutoSize = true;
            this.rMaxRow.Location = new System.Drawing.Point(12, 340);
            this.rMaxRow.Name = "rMaxRow";
            this.rMaxRow.Size = new System.Drawing.Size(120, 17);
            this.rMaxRow.TabIndex = 8;
            this.rMaxRow.TabStop = true;
            this.rMaxRow.Text = "Max numero di righe";
            this.rMaxRow.UseVisualStyleBackColor = true;

            this.DeleteRibbon.DialogResult = DialogResult.OK;
            this.DeleteRibbon.Location = new System.Drawing.Point(135, 367);
            this.DeleteRibbon.Name = "DeleteRibbon";
            this.DeleteRibbon.Size = new System.Drawing.Size(107, 23);
            this.DeleteRibbon.TabIndex = 9;
            this.DeleteRibbon.Text = "Rimuove Ribbon";
            this.DeleteRibbon.UseVisualStyleBackColor = true;
            this.DeleteRibbon.Click += new EventHandler(this.DeleteRibbon_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 429);
            this.Controls.Add(this.DeleteRibbon);
            this.Controls.Add(this.rMaxRow);
            this.Controls.Add(this.rMaxBtnPerRow);
            this.Controls.Add(this.MaxNumber);
            this.Controls.Add(this.IxraRixLink);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.CrateRibbon);
            this.Controls.Add(this.MenuList);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "RibbonDlg";
            this.Text = "Nordvale - Toolbar -> Ribbon";
            this.Load += new System.EventHandler(this.RibbonDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
