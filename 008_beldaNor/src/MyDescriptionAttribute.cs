/*
 * A description attribute whose text may be a numeric caption ID. The first read of Description
 * replaces a nonzero ID with its caption text and caches it, and any other text comes back
 * unchanged.
 */
namespace beldaNor
{
    class MyDescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
         
        private int capID;
        private bool replaced;

        public MyDescriptionAttribute(string description) : base (description)
        {
            capID = 0;
            replaced = false;
            
            int.TryParse(description, out capID);

        }

        public override string Description
        {
            get 
            { 
                if (!replaced)
                {
                    if (capID != 0)
                    {
                        DescriptionValue = CCaptions.GetCaption(capID);
                    }

                    replaced = true;

                }
                
                return DescriptionValue; 
            }
        }
    }
}
