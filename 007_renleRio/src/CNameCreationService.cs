/*
 * Picks a default design-time name for a new component from its type name. Some type names are
 * first swapped for a shorter prefix. Then every same-type component in the container whose site
 * name is that prefix plus a number is scanned, and the lowest and highest numbers are kept. A
 * number next to that range is returned.
 */
namespace renleRio
{
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

    class CNameCreationService : INameCreationService
    {

        #region CreateName
        public CNameCreationService() : base()
        {
        }


        /// <summary>
        /// A name counts only if it starts with the prefix, compared without regard to case, and
        /// the rest parses as an int. Components of other types, even derived ones, are skipped.
        /// </summary>
        public virtual string CreateName(System.ComponentModel.IContainer container, System.Type type)
        {

    //COMPONENTS
    string CreateName;

    string prefix = null;
    int step = 0;
    int number = 0;
    int min = Int32.MaxValue;
    int max = Int32.MinValue;
    int count = 0;
    ComponentCollection components = null;
    System.ComponentModel.Component component;
    string useName = null;

            components = container.Components;

            min = Int32.MaxValue;
            max = Int32.MinValue;
            count = 0;
            prefix = type.Name;
            // The swapped prefix is also used to match existing names, so a MyMenuStrip named
            // "MyMenuStrip3" is not counted.
            if (prefix == "MyMenuStrip")
            {
                prefix = "Menu";
            }
            else if (prefix == "ToolStripMenuItem")
            {
                prefix = "MenuItem";
            }

            for (step = 0; step < components.Count; step += 1)
            {
                component = (System.ComponentModel.Component)components[step];
                if (component.GetType() == type)
                {
                    useName = component.Site.Name;
                    if ((useName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && int.TryParse(useName.Substring(prefix.Length), out number)))
                    {
                        count += 1;
                        if (number < min) min = number;
                        if (number > max) max = number;
                    }
                }
            }

            // With Button2 and Button3 present, min is 2, so "Button1" is returned. With Button1
            // and Button3 present, min is 1, so max+1 gives "Button4": gaps between min and max
            // are never reused.
            if (count == 0)
            {
                CreateName = prefix + "1";
            }
            else
            {
                if (min > 1)
                {
                    step = min - 1;
                    CreateName = prefix + step;
                }
                else
                {
                    step = max + 1;
                    CreateName = prefix + step;
                }
            }

            return CreateName;
        }
        #endregion


        
        #region IsValidName
        /// <summary>
        /// Every name is accepted, and ValidateName below never rejects one.
        /// </summary>
        public virtual bool IsValidName(string name)
        {
            return true;
        }
        #endregion
        
        
        #region ValidateName
        public virtual void ValidateName(string name)
        {
        }
        #endregion
        
    }
}
