/*
 * Extends ucInforVer so that a mouse click on the control itself, its group box or any of its
 * eight value labels moves keyboard focus to whatever was clicked.
 */
using static QuaveVex.NIVISA;
using System;
using System.ComponentModel;




using System.Windows.Forms;


namespace QuaveVex
{
    public partial class ucInforVerControl : QuaveVex.ucInforVer
    {
        /// <summary>
        /// Created by the designer's InitializeComponent and disposed in the designer part's
        /// Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region --- Init ---
        public ucInforVerControl()
        {
            InitializeComponent();

            #region  --- FOR Control Mouse event---

            this.MouseClick += MouseClickEventforFocusChange;
            lblActAplLabel.MouseClick += MouseClickEventforFocusChange;
            lblPackVerLabel.MouseClick += MouseClickEventforFocusChange;
            lblSnLabel.MouseClick += MouseClickEventforFocusChange;

            lblFirmVerLabel.MouseClick += MouseClickEventforFocusChange;
            lblAudioFirmVerLabel.MouseClick += MouseClickEventforFocusChange;
            lblModelNameLabel.MouseClick += MouseClickEventforFocusChange;
            lblFpgaVerLabel.MouseClick += MouseClickEventforFocusChange;
            lblOsVerLabel.MouseClick += MouseClickEventforFocusChange;
            grpBoxInfoVerGroupBox.MouseClick += MouseClickEventforFocusChange;


            #endregion
        }

        private void MouseClickEventforFocusChange(object sender, EventArgs e)
        {
            // sender is one of the controls wired in the constructor, each of which is a Control,
            // so the cast result is used directly.
            Control click_control = sender as Control;
            click_control.Focus();
        }
        #endregion
    }
}
