/*
 * Pairs an Informatica instance with a field and builds a case-insensitive key from their two
 * names.
 */
using System;

namespace iValidator.Trace
{
    public class clsInstanceField
    {
        private iValidator.Core.Informatica.clsInfInstance _instance;
        private iValidator.Core.Informatica.clsInfField _field;

        public clsInstanceField(
            iValidator.Core.Informatica.clsInfInstance instance,
            iValidator.Core.Informatica.clsInfField     field)
        {
            _instance = instance;
            _field    = field;
        }

        public iValidator.Core.Informatica.clsInfInstance Instance
        {get{return _instance;}}
        public iValidator.Core.Informatica.clsInfField    Field
        {get{return _field;}}

        /// <summary>
        /// Both names are upper-cased, so instance "Exp" and field "amt" give "&lt;EXP.AMT&gt;"; a
        /// null instance, field or name throws when the key is read.
        /// </summary>
        public string Key
        {
            get            
            {return string.Format("<{0}.{1}>",
            _instance.Name.ToUpper(),_field.Name.ToUpper());}
        }
	}
}
