/*
 * Declares the handler type for clipboard-changed events.
 */
namespace beldaNor
{
	public delegate void ClipboardChangedEventHandler(object sender, ClipboardChangedEventArgs e);
}
