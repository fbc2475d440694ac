/*
 * Acts as a passive view over the S320 About screen. It keeps the serial connection it is given,
 * builds an S320AboutControlPresenter around itself, and relays the close click and disposal as
 * public events. It also exposes the embedded properties list's rows, columns, Bind and UpdateRows
 * to outside code.
 */
using System;

namespace PM3
{
    public class S320AboutControlView : S320AboutControl, IS320AboutControlView
    {
        private CommonCode.SerialConnection _myConnection;   // reference to the serial connection

        /// <summary>
        /// The constructor
        /// </summary>
        public S320AboutControlView(CommonCode.SerialConnection inConnection)
        {
            // Stored before the presenter is built, so SerialConnection already returns it if the
            // presenter reads it during construction.
            _myConnection = inConnection;

            IS320AboutControlView ithis = this;
            S320AboutControlPresenter presenter = new S320AboutControlPresenter(ithis);

            buttonClose.Click += new EventHandler(buttonClose_Click);
            this.Disposed += new System.EventHandler(S320AboutControlView_Disposed);

            // Raised inside the constructor, so only a handler attached while the presenter was
            // being built can receive it.
            if (ControlLoaded != null)
                ControlLoaded(this, new System.EventArgs());
        }

        #region Form Events

        public event EventHandler buttonCloseClick;
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;

        /// <summary>
        /// Read-only; it returns the same connection object passed to the constructor.
        /// </summary>
        public CommonCode.SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        void S320AboutControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }
        #endregion

        #region Controls Events

        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        #endregion

        #region Used by the presenter to set proprties/call methods in the user controls on the form.

        /// <summary>
        /// These members forward to propertiesControlView1 unchanged.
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
            get { return  propertiesControlView1.Rows; }
        }

        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get { return propertiesControlView1.Columns; }
        }
        #endregion
    }
}
