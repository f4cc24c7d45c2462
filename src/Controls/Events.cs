/*
 * Declares the event delegates and argument types for the data block and the toolbar. Most
 * argument classes carry nothing, and the event itself is the signal. BeforeDataDeleteEventArgs
 * and FunButtonsEventArgs carry a flag that the handler sets and the raiser reads after the call.
 */
using System;

using Obdalin.Framework;

namespace Obdalin.Controls
{
    public delegate void LoadBlockEventHandler(object sender, LoadBlockEventArgs e);
    public delegate void SaveRowEventHandler(object sender, SaveRowEventArgs e);
    public delegate void CancelEditEventHandler(object sender, CancelEditEventArgs e);
    public delegate void BeforeActionEventHandler(object sender, BeforeActionEventArgs e);
    public delegate void BeforeDataDeleteEventHandler(object sender, BeforeDataDeleteEventArgs e);
    public delegate void AfterDataDeleteEventHandler(object sender, AfterDataDeleteEventArgs e);
    public delegate void BrowerChangeEventHandler(object sender, BrowerChangeEventArgs e);
    public delegate void FunButtonsEventHangler(object sender, FunButtonsEventArgs e);
    public delegate void FunMenusEventHangler(object sender, FunMenusEventArgs e);

    public class LoadBlockEventArgs : EventArgs
    {
        public LoadBlockEventArgs(TagDBMoveMethod loadMethod, string key)
        {
            this.LoadMethod = loadMethod;
            // For Next and Prior moves, Key is the current row's primary-key value; otherwise it
            // is "".
            this.Key = key;
        }

        public TagDBMoveMethod LoadMethod { get; private set; }

        public string Key { get; private set; }
    }

    public class SaveRowEventArgs : EventArgs { }

    public class CancelEditEventArgs : EventArgs { }

    public class BeforeActionEventArgs : EventArgs { }

    public class BeforeDataDeleteEventArgs : EventArgs
    {
        /// <summary>
        /// When a handler sets this to true, DataContainer.DoDelete returns without removing the
        /// row.
        /// </summary>
        public bool CalcelDelete { get; set; }
    }

    public class AfterDataDeleteEventArgs : EventArgs { }

    public class BrowerChangeEventArgs : EventArgs { }

    public class FunButtonsEventArgs : EventArgs
    {
        public FunButtonsEventArgs(FunButtonsEventType eventType)
        {
            this.EventType = eventType;
        }

        public FunButtonsEventType EventType { get; private set; }

        /// <summary>
        /// When a handler sets this to true, FunButtons skips its default routing to the form's
        /// data blocks.
        /// </summary>
        public bool ClickOK { get; set; }
    }

    public class FunMenusEventArgs : EventArgs
    {
        public FunMenusEventArgs(string menuKey)
        {
            this.MenuKey = menuKey;
        }

        public string MenuKey { get; private set; }
    }
}
