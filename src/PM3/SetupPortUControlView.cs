/*
 * Adapts SetupPortUControl to ISetupPortUControlView. It turns button clicks and disposal into the
 * interface's events, and it exposes the property grid's rows, columns, bind and update calls plus
 * the title text. The constructor creates its own SetupPortUControlPresenter with itself as the
 * view, then raises ControlLoaded at once, so loading happens during construction rather than when
 * the control is shown.
 */
using System;

namespace PM3
{
    public class SetupPortUControlView : SetupPortUControl, ISetupPortUControlView
    {
        public event EventHandler ControlLoaded;
        public event EventHandler buttonCloseClick;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonAllOffClick;

        public SetupPortUControlView()
        {
            // The presenter reference is not stored here; whatever handlers it attaches to this
            // view's events keep it reachable.
            SetupPortUControlPresenter presenter = new SetupPortUControlPresenter(this);
            this.Disposed += new EventHandler(SetupPortUControlView_Disposed);
            this.buttonClose.Click += new EventHandler(buttonClose_Click);
            this.buttonAllOff.Click += new EventHandler(buttonAllOff_Click);
            // Raised only after the presenter exists, so any handler it attached in its
            // constructor runs now; with no subscriber, nothing is raised.
            if (ControlLoaded != null)
            {
                ControlLoaded(this, new EventArgs());
            }
        }
        void buttonAllOff_Click(object sender, EventArgs e)
        {
            if (buttonAllOffClick != null)
            {
                buttonAllOffClick(sender, e);
            }
        }
        void SetupPortUControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
            {
                ControlDisposed(sender, e);
            }
        }
        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
            {
                buttonCloseClick(sender, e);
            }
        }
        public void propertiesControlView1_UpdateRows()
        {
            this.propertiesControlView1.UpdateRows();
        }
        public void propertiesControlView1_Bind()
        {
            this.propertiesControlView1.Bind();
        }
        public CustomControls.CustomRowCollection propertiesControlView1_Rows
        {
            get
            {
                return this.propertiesControlView1.Rows;
            }
        }
        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get
            {
                return this.propertiesControlView1.Columns;
            }
        }
        public string labelTitle_Text
        {
            get
            {
                return this.labelTitle.Text;
            }
            set
            {
                // Skips the assignment when the title already matches.
                if (this.labelTitle.Text != value)
                {
                    this.labelTitle.Text = value;
                }
            }
        }
    }
}
