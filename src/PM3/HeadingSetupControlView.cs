/*
 * Wraps the HeadingSetupControl form as an IHeadingSetupControlView so a
 * HeadingSetupControlPresenter can drive it. The constructor gives the view to a new presenter,
 * then hooks the close button and the control's own Disposed event. Each private handler re-raises
 * its matching public event only when that event has subscribers. The remaining members pass
 * straight through to propertiesControlView1, so the presenter can refresh, bind and reach its
 * rows and columns without touching the inner control.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;


namespace PM3
{
    [Guid("F450E156-E8AB-4c4b-BF34-F053F778B8EF")]
    public class HeadingSetupControlView : HeadingSetupControl, IHeadingSetupControlView
    {
        #region events

        /// <summary>
        /// Private backing delegate; the explicit add/remove accessors store subscribers here so
        /// the click handler can invoke it directly.
        /// </summary>
        event EventHandler _buttonCloseClick;
        public event EventHandler buttonCloseClick
        {
            add
            {
                _buttonCloseClick += value;
            }
            remove
            {
                _buttonCloseClick -= value;
            }
        }

        //Event for the control loaded from the Pres
        event EventHandler _ControlLoaded;
        public event EventHandler ControlLoaded
        {
            add
            {
                _ControlLoaded += value;
            }
            remove
            {
                _ControlLoaded -= value;
            }
        }


        event EventHandler _ControlDisposed;
        public event EventHandler ControlDisposed
        {
            add
            {
                _ControlDisposed += value;

            }
            remove
            {
                _ControlDisposed -= value;
            }
        }

        #endregion


        public HeadingSetupControlView()
        {
            IHeadingSetupControlView myIRecord = this as IHeadingSetupControlView;
            HeadingSetupControlPresenter myHeadingSetupControlPresenter = new HeadingSetupControlPresenter(myIRecord);
            this.Disposed += new EventHandler(HeadingSetupControlView_Disposed);
            buttonClose.Click += new EventHandler(buttonClose_Click);
            // Raised before the constructor returns, so only handlers attached during
            // construction, such as any the presenter adds, receive it; handlers attached later
            // never see it.
            if (_ControlLoaded != null)
                _ControlLoaded(this, new EventArgs());
        }




        private void HeadingSetupControlView_Disposed(object sender, EventArgs e)
        {
            if (_ControlDisposed != null)
                _ControlDisposed(sender, e);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (_buttonCloseClick != null)
                _buttonCloseClick(sender, e);
        }
        /// <summary>
        /// Forwards to the inner properties grid, so the presenter depends only on the view
        /// interface and not on the grid control itself.
        /// </summary>
        public void propertiesControlView1_UpdateRows()
        {
            propertiesControlView1.UpdateRows();
        }
        public void propertiesControlView1_Bind()
        {
            propertiesControlView1.Bind();
        }
        public CustomControls.CustomRowCollection propertiesControlView1_Rows
        {
            get { return this.propertiesControlView1.Rows; }
        }
        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get { return this.propertiesControlView1.Columns; }
        }
    }
}
