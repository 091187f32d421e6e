/*
 * Declares what a project document must offer: activation, text search and replace, selection
 * state, caret position, and its index and type.
 */
namespace beldaTo
{
	public interface IProjectDoc 
	{	
		void Activate();
		bool Find(string findText, ref int lineIndex, ref int colIndex, 
            bool onlyIfOpen, bool userFind, bool wholeWord, bool matchCase);
		void GetCurrLineCol(ref int lineNumber, ref int colNumber);
		void Replace(string replaceText);
		void Unselect();
		int DocIndex {get; set;}
		int DocType {get;}
		string SelectedText {get;}
	}
}
