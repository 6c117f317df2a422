// Stand-in for the macOS platform's AppKit bindings, holding only what the library uses, so that
// it builds and runs off macOS. It is not the platform.
using System;
using CoreGraphics;
using Foundation;

namespace AppKit
{
    /// <summary>
    /// In this stub NSView and the view and control classes below derive from NSObject alone. In
    /// AppKit, NSView derives from NSResponder, and classes such as NSControl, NSTableView and
    /// NSTextView derive from NSView, so here none of them converts to NSView.
    /// </summary>
    public class NSView : NSObject { }

    public class NSControl : NSObject { }

    public class NSEvent : NSObject { }

    public class NSSharingServicePicker : NSObject { }

    public class NSSharingService : NSObject { }

    public class NSSound : NSObject { }

    public class NSSpeechRecognizer : NSObject { }

    public class NSSpeechSynthesizer : NSObject { }

    public class NSSplitView : NSObject { }

    public class NSStackView : NSObject { }

    public class NSTabView : NSObject { }

    public class NSTabViewItem : NSObject { }

    public class NSTableView : NSObject { }

    public class NSTableRowView : NSObject { }

    public class NSTableColumn : NSObject { }

    public class NSTextStorage : NSObject { }

    public class NSTextView : NSObject { }

    public class NSTextAttachmentCell : NSObject { }

    /// <summary>
    /// The enum has no members in this stub, unlike AppKit's, which defines flags for edited
    /// attributes and edited characters.
    /// </summary>
    [Flags]
    public enum NSTextStorageEditActions { }

    public class NSSharingServicePickerTouchBarItemDelegate : NSObject
    {
        public virtual void DidChooseSharingService(NSSharingServicePicker sharingServicePicker, NSSharingService service) { }
    }

    public class NSSoundDelegate : NSObject
    {
        public virtual void DidFinishPlaying(NSSound sound, bool finished) { }
    }

    public class NSSpeechRecognizerDelegate : NSObject
    {
        public virtual void DidRecognizeCommand(NSSpeechRecognizer sender, string command) { }
    }

    public class NSSpeechSynthesizerDelegate : NSObject
    {
        public virtual void DidEncounterError(NSSpeechSynthesizer sender, nuint characterIndex, string theString, string message) { }
        public virtual void DidEncounterSyncMessage(NSSpeechSynthesizer sender, string message) { }
        public virtual void DidFinishSpeaking(NSSpeechSynthesizer sender, bool finishedSpeaking) { }
        public virtual void WillSpeakPhoneme(NSSpeechSynthesizer sender, short phonemeOpcode) { }
        public virtual void WillSpeakWord(NSSpeechSynthesizer sender, NSRange wordCharacterRange, string ofString) { }
    }

    public class NSSplitViewDelegate : NSObject
    {
        public virtual void DidResizeSubviews(NSNotification notification) { }
        public virtual void SplitViewWillResizeSubviews(NSNotification notification) { }
        public virtual void Resize(NSSplitView splitView, CGSize oldSize) { }
    }

    public class NSStackViewDelegate : NSObject
    {
        public virtual void DidReattachViews(NSStackView stackView, NSView[] views) { }
        public virtual void WillDetachViews(NSStackView stackView, NSView[] views) { }
    }

    public class NSTabViewDelegate : NSObject
    {
        public virtual void NumberOfItemsChanged(NSTabView tabView) { }
        public virtual void DidSelect(NSTabView tabView, NSTabViewItem item) { }
        public virtual void WillSelect(NSTabView tabView, NSTabViewItem item) { }
    }

    public class NSTableViewDelegate : NSObject
    {
        public virtual void ColumnDidMove(NSNotification notification) { }
        public virtual void ColumnDidResize(NSNotification notification) { }
        public virtual void SelectionDidChange(NSNotification notification) { }
        public virtual void SelectionIsChanging(NSNotification notification) { }
        public virtual void DidAddRowView(NSTableView tableView, NSTableRowView rowView, nint row) { }
        public virtual void DidClickTableColumn(NSTableView tableView, NSTableColumn tableColumn) { }
        public virtual void DidDragTableColumn(NSTableView tableView, NSTableColumn tableColumn) { }
        public virtual void DidRemoveRowView(NSTableView tableView, NSTableRowView rowView, nint row) { }
        public virtual void MouseDownInHeaderOfTableColumn(NSTableView tableView, NSTableColumn tableColumn) { }
        public virtual void WillDisplayCell(NSTableView tableView, NSObject cell, NSTableColumn tableColumn, nint row) { }
    }

    public class NSTextDelegate : NSObject
    {
        public virtual void TextDidBeginEditing(NSNotification notification) { }
        public virtual void TextDidChange(NSNotification notification) { }
        public virtual void TextDidEndEditing(NSNotification notification) { }
    }

    public class NSTextFieldDelegate : NSObject
    {
        public virtual void Changed(NSNotification notification) { }
        public virtual void EditingBegan(NSNotification notification) { }
        public virtual void EditingEnded(NSNotification notification) { }
        public virtual void DidFailToValidatePartialString(NSControl control, string str, string error) { }
    }

    public class NSTextStorageDelegate : NSObject
    {
        public virtual void TextStorageDidProcessEditing(NSNotification notification) { }
        public virtual void TextStorageWillProcessEditing(NSNotification notification) { }
        public virtual void DidProcessEditing(NSTextStorage textStorage, NSTextStorageEditActions editedMask, NSRange editedRange, nint delta) { }
        public virtual void WillProcessEditing(NSTextStorage textStorage, NSTextStorageEditActions editedMask, NSRange editedRange, nint delta) { }
    }

    public class NSTextViewDelegate : NSObject
    {
        public virtual void DidChangeSelection(NSNotification notification) { }
        public virtual void DidChangeTypingAttributes(NSNotification notification) { }
        public virtual void CellClicked(NSTextView textView, NSTextAttachmentCell cell, CGRect cellFrame, nuint charIndex) { }
        public virtual void CellDoubleClicked(NSTextView textView, NSTextAttachmentCell cell, CGRect cellFrame, nuint charIndex) { }
        public virtual void DraggedCell(NSTextView view, NSTextAttachmentCell cell, CGRect rect, NSEvent theevent) { }
    }

    public class NSToolbarDelegate : NSObject
    {
        public virtual void DidRemoveItem(NSNotification notification) { }
        public virtual void WillAddItem(NSNotification notification) { }
    }
}
