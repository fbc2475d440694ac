/*
 * Adapts the designer-built BeaconStatusControl to IBeaconStatusControlView. The constructor hands
 * this view to a new BeaconStatusControlPresenter, then the class relays the close button's Click
 * and its own Disposed event outward as interface events. Its other members pass straight through
 * to propertiesControlView1 and to Value1 of four progress bars.
 */
namespace PM3
{
    using System;
    using System.Windows.Forms;

	using CustomControls;

    public class BeaconStatusControlView : BeaconStatusControl, IBeaconStatusControlView
    {

        #region Constructors
        public BeaconStatusControlView()
            : base()
        {
            IBeaconStatusControlView view = this;
            // The presenter is held only in this local; it receives the view before ControlLoaded
            // is raised.
            BeaconStatusControlPresenter presenter = new BeaconStatusControlPresenter(view);
            
            buttonClose.Click += new EventHandler(buttonClose_Click);
            this.Disposed += new EventHandler(BeaconStatusControlView_Disposed);

            // Raised inside the constructor, after the presenter is built, so only handlers
            // attached during that construction can receive it.
            if (ControlLoaded != null)
                ControlLoaded(this, new EventArgs());
        }

        /// <summary>
        /// Relays disposal so that ControlDisposed subscribers learn when the control goes away.
        /// </summary>
        private void BeaconStatusControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }

        #endregion
        #region IBeaconStatusControlView Members

        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;

        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }


        public void propertiesControlView1_Bind()
        {
            this.propertiesControlView1.Bind();
        }

        public CustomRowCollection propertiesControlView1_Rows
        {
            get
            {
                return this.propertiesControlView1.Rows;
            }
        }

        public CustomColumnCollection propertiesControlView1_Columns
        {
            get
            {
                return this.propertiesControlView1.Columns;
            }
        }

        public void propertiesControlView1_UpdateRows()
        {
            this.propertiesControlView1.UpdateRows();
        }

		/// <summary>
		/// Assigns and calls Refresh only when the value differs, so repeated equal updates cause
		/// no redraw.
		/// </summary>
		public int verticalProgressBar1_Value1
		{
			get { return this.verticalProgressBar1.Value1; }
			set {
				if (this.verticalProgressBar1.Value1 != value)
				{
                    this.verticalProgressBar1.Value1 = value; 
					this.verticalProgressBar1.Refresh();
				}
			}
        }

		public int verticalProgressBar2_Value1
		{
			get { return this.verticalProgressBar2.Value1; }
			set {
				if (this.verticalProgressBar2.Value1 != value)
				{
                    this.verticalProgressBar2.Value1 = value; 
					this.verticalProgressBar2.Refresh();
				}
			}
        }

		public int verticalProgressBar3_Value1
		{
			get { return this.verticalProgressBar3.Value1; }
			set {
				if (this.verticalProgressBar3.Value1 != value)
				{
                    this.verticalProgressBar3.Value1 = value; 
					this.verticalProgressBar3.Refresh();
				}
			}
        }

		/// <summary>
		/// Follows the same compare-then-refresh pattern as the other three bar wrappers.
		/// </summary>
		public int verticalProgressBar4_Value1
		{
			get { return this.verticalProgressBar4.Value1; }
			set {
				if (this.verticalProgressBar4.Value1 != value)
				{
                    this.verticalProgressBar4.Value1 = value; 
					this.verticalProgressBar4.Refresh();
				}
			}
        }

        #endregion
    }
}
