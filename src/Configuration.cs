/*
 * Holds a set of settings as public read/write properties that XmlSerializer can write and read
 * under the given root element, and raises PropertyChanged whenever a setter stores a different
 * value. Field initializers supply the defaults, so a new instance, or a document lacking an
 * element, keeps them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Configuration
{
    /// <summary>
    /// Stored documents must use this namespace and element name for their root, or XmlSerializer
    /// rejects them as unexpected.
    /// </summary>
    [XmlRoot(Namespace = "urn:typetheboard-configuration-schema", ElementName = "Configuration")]
    public class Configuration : INotifyPropertyChanged
    {
        bool _launchOnBoot;
        public bool LaunchOnBoot { get => _launchOnBoot;
            // Each setter returns early on an equal value, so assigning the current value raises
            // no event.
            set { if (value == _launchOnBoot) { return; } _launchOnBoot = value; OnPropertyChanged(); } }

        bool _pasteMouseEnabled = false;
        public bool PasteMouseEnabled { get => _pasteMouseEnabled;
            set { if (value == _pasteMouseEnabled) { return; } _pasteMouseEnabled = value; OnPropertyChanged(); } }

        bool _pasteKeysEnabled = true;
        public bool PasteKeysEnabled { get => _pasteKeysEnabled;
            set { if (value == _pasteKeysEnabled) { return; } _pasteKeysEnabled = value; OnPropertyChanged(); } }

        int _pasteKeystrokeDelay = 25;
        public int PasteKeystrokeDelay { get => _pasteKeystrokeDelay;
            set { if (value == _pasteKeystrokeDelay) { return; } _pasteKeystrokeDelay = value; OnPropertyChanged(); } }

        MouseButtons _pasteMouseButtons = MouseButtons.None;
        public MouseButtons PasteMouseButtons { get => _pasteMouseButtons;
            set { if (value == _pasteMouseButtons) { return; } _pasteMouseButtons = value; OnPropertyChanged(); } }

        Keys _cancelKeys = Keys.Escape;
        public Keys CancelKeys { get => _cancelKeys;
            set { if (value == _cancelKeys) { return; } _cancelKeys = value; OnPropertyChanged(); } }

        Keys _pasteKeys = Keys.T;
        public Keys PasteKeys { get => _pasteKeys;
            set { if (value == _pasteKeys) { return; } _pasteKeys = value; OnPropertyChanged(); } }

        /// <summary>
        /// Modifier values combine with bitwise OR, so this default holds both Shift and Control in
        /// one value.
        /// </summary>
        Keys _pasteModifierKeys = Keys.Shift | Keys.Control;
        public Keys PasteModifierKeys { get => _pasteModifierKeys;
            set { if (value == _pasteModifierKeys) { return; } _pasteModifierKeys = value; OnPropertyChanged(); } }
        
        Keys _cancelModifierKeys = Keys.None;
        public Keys CancelModifierKeys { get => _cancelModifierKeys;
            set { if (value == _cancelModifierKeys) { return; } _cancelModifierKeys = value; OnPropertyChanged(); } }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling setter's property name, so setters pass nothing;
        /// the null-conditional call skips raising when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
