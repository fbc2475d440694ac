using System;

namespace PM3
{ 
    // View Interface
    public interface ITemplateControlView
    {
        // Event Handlers
        event EventHandler buttonCloseClick;
    }
}
