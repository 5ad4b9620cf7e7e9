using Telerik.WinControls.UI;

namespace BRALAVIK
{
    /// <summary>
    /// This delegate is used on click of "Save" in general settings
    /// </summary>
    /// <param name="node"></param>
    /// <param name="value"></param>
    public delegate void RadTreeNodeData(RadTreeNode node, int value);

    /// <summary>
    /// This Callback delegate is used to remove " *" from a node when "Save" 
    /// is clicked in general settings
    /// </summary>
    /// <param name="node"></param>
    public delegate void RemoveRadTreeNode(RadTreeNode node);

    /// <summary>
    /// Carries a diagnosis node that became active and its value to the recording subscribers
    /// </summary>
    public class CustomDiagnosisInfo : System.EventArgs
    {
        public CustomDiagnosisInfo(RadTreeNode node, int value)
        {
            Node = node;
            Value = value;
        }

        public RadTreeNode Node { get; private set; }

        public int Value { get; private set; }
    }

    /// <summary>
    /// This structure is used for storing message and severity in configure severity
    /// </summary>
    internal struct MessageConditionStruct
    {
        /// <summary>
        /// Every field is a string, so a numeric severity or icon index has to be parsed by the
        /// reader. A default instance holds null in each field, not an empty string.
        /// </summary>
        internal string value;
        /// <summary>
        /// Cause text shown for the message, kept alongside the value and the action so one struct
        /// describes one diagnosis entry.
        /// </summary>
        internal string diagCause;
        /// <summary>
        /// Suggested action text for the same diagnosis entry as diagCause.
        /// </summary>
        internal string diagAction;
        /// <summary>
        /// Held as text even though ImageListIconIndex is an integer enum. Parse it before indexing
        /// the image list; a null or non-numeric value will not parse.
        /// </summary>
        internal string iconIndex;
        /// <summary>
        /// Severity is kept as text next to the icon index, and the code does not require the two
        /// to agree. Whatever writes one should update the other.
        /// </summary>
        internal string severity;
    }
}
