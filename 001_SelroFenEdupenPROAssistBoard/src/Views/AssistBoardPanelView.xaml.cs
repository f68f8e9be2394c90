namespace SelroFen.EdupenPRO.AssistBoard.Views {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    /// <summary>
    /// AssistBoardPanelView
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public partial class AssistBoardPanelView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        /// <summary>
        /// Set once the XAML has been loaded, so a second InitializeComponent call returns without
        /// loading it again.
        /// </summary>
        private bool _contentLoaded;
        
        /// <summary>
        /// Loads the panel's XAML markup; the view holds no logic of its own.
        /// </summary>
        public AssistBoardPanelView() {
            InitializeComponent();
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/SelroFen.EdupenPRO.AssistBoard;component/views/assistboardpanelview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\Views\AssistBoardPanelView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            // No named elements or event handlers are wired here; only the loaded flag is set.
            this._contentLoaded = true;
        }
    }
}
