/*
 * Binds the designer-built TemplateControl to ITemplateControlView by handing itself to a new
 * TemplateControlPresenter and re-raising the close button's Click as buttonCloseClick.
 */
namespace PM3
{
    using System;
    using System.Windows.Forms;

    using CustomControls;

    public class TemplateControlView : TemplateControl, ITemplateControlView
    {

        #region Constructors
        public TemplateControlView() :
            base()
        {
            ITemplateControlView view = this;
            TemplateControlPresenter presenter = new TemplateControlPresenter(view);


            buttonClose.Click += new EventHandler(buttonClose_Click);

        }

        #endregion
        #region ITemplateControlView Members

        public event EventHandler buttonCloseClick;

        /// <summary>
        /// Raised only when a handler is attached.
        /// </summary>
        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        #endregion
    }
}
