/*
 * Extends the self-check panel so that a click on the panel, its group box, any of the seven
 * indicators or any indicator's Label moves keyboard focus to the clicked control. Every
 * subscription goes to one shared handler. The base constructor runs before this one, so the child
 * controls already exist when the accessor properties are used to attach handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuaveVex
{
  /// <summary>用户自定义控件。</summary>
    public class ucInforSelfControl : ucInforSelf
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes only this class's own container, which is separate from the private field of
        /// the same name in the base class. It then chains to the base, which disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public ucInforSelfControl()
        {
            InitializeComponent();
            // Each pair of lines below covers an indicator and its inner Label. An indicator added
            // to the base needs its own pair here, or clicks on it will not move focus.
            this.MouseClick                += new MouseEventHandler(MouseClickEventforFocusChange);  // このコントロール用
            grpInforSelfGroupBox.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);  // GroupBox用
            ucOkNgFpgaConfigCheckucOkNg.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用
            ucOkNgFpgaConfigCheckucOkNg.Label.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用

            ucOkNgCorrectMemCheckucOkNg.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用
            ucOkNgCorrectMemCheckucOkNg.Label.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用

            ucOkNgRamCheckucOkNg.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用
            ucOkNgRamCheckucOkNg.Label.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用

            ucOkNgE2promCheckucOkNg.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用
            ucOkNgE2promCheckucOkNg.Label.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用

            ucOkNgAudioMemCheckOkNg.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用
            ucOkNgAudioMemCheckOkNg.Label.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用

            ucOkNgAudioCorrectMemCheckOkNg.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用
            ucOkNgAudioCorrectMemCheckOkNg.Label.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用

            ucOkNgAudioFpgaConfigCheckOkNg.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用
            ucOkNgAudioFpgaConfigCheckOkNg.Label.MouseClick += new MouseEventHandler(MouseClickEventforFocusChange);    // Control 用
        }

        /// <summary>マウスクリックでフォーカス移動させる。</summary>
        private void MouseClickEventforFocusChange(object sender, EventArgs e)
        {
            // Focus goes to the sender, which is the exact control that was clicked, not this
            // panel. The EventArgs parameter still binds to MouseEventHandler because
            // MouseEventArgs derives from EventArgs.
            Control C = sender as Control;
            C.Focus();
        }
    }
}
