/*
 * Holds the settings and callbacks for one alert dialog: texts, an optional masked text field, an
 * optional checkbox, link handling and a set of extra buttons.
 */
using System;
using System.Collections.Generic;

namespace MvvmCrossLib.Model.UI
{
    public class AlertOptionItem
    {
        /// <summary>
        /// Callback for the accept and cancel buttons, passed the sender object.
        /// </summary>
        public delegate void ClickAction(object sender);

        public delegate void ClickLinkAction(string link);

        /// <summary>
        /// Callback that receives the checkbox's new checked state.
        /// </summary>
        public delegate void ClickCheckAction(bool enable);

        public string Title { get; set; }
        public string Message { get; set; }
        public string MessageWithLink { get; set; }
        public string TextFieldValue { get; set; }
        public string TextFieldPlaceholder { get; set; }
        /// <summary>
        /// Optional mask and prefix for the text field's input.
        /// </summary>
        public MaskFilter Mask { get; set; }
        public string AcceptButtonTitle { get; set; }
        public string CancelButtonTitle { get; set; }
        public ClickAction OnAcceptClick;
        public ClickAction OnCancelClick;
        public ClickCheckAction OnCheckClick;
        public ClickLinkAction OnLinkClick;
        public object Data { get; set; }
        /// <summary>
        /// Extra buttons, each keyed by a string and paired with the action to run.
        /// </summary>
        public Dictionary<string, Action> Buttons { get; set; }
        /// <summary>
        /// Defaults to FLAT, and the text field stays hidden unless IsShowTextField is set to true.
        /// </summary>
        public TextFieldType TextFieldType { get; set; } = TextFieldType.FLAT;
        public bool IsShowCheck { get; set; }
        public bool IsShowTextField { get; set; } = false;
        public string MessageForCheck { get; set; }
    }
}
