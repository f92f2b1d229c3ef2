/*
 * Holds one named DSN setting: its value, which is either a bool or a string, plus a description,
 * required and numeric flags, a list of aliases and the alias in use. The constructor chosen by
 * the value's type also sets StringToObjectConversion, so a bool attribute reads text with a
 * lenient bool parser while a string attribute keeps text as it is. Two attributes are equal when
 * both name and value match, and hashing uses the name alone.
 */
using System;
using System.Collections.Generic;

namespace GaldeNo
{
    public class DSNAttribute
    {
        public object value;
        public string name;
        public string description;
        private IList<String> allAlias;
        private string currentAlias;
        private bool isRequired;
        private bool isNumeric;
        /// <summary>
        /// Set by the constructors to match the value's type: the string overloads get
        /// parseStringFromRegistry and the bool overloads get parseBoolFromRegistry.
        /// </summary>
        public conversion StringToObjectConversion;

        public delegate object conversion(string value);
        /// <summary>
        /// Shared start of every public constructor: an empty current alias, a new empty alias list
        /// and both flags false, which the longer overloads then replace.
        /// </summary>
        private DSNAttribute(string name, string description)
        {
            this.name = name;
            this.description = description;
            this.currentAlias = "";
            this.allAlias = new List<string>();
            this.isRequired = false;
            this.isNumeric = false;
           

        }
        public DSNAttribute(string name, string description, String value):this(name, description){
             // default
                this.value = value;
                this.StringToObjectConversion = new conversion(parseStringFromRegistry);
            
        }
        public DSNAttribute(string name, string description, bool value):this(name, description){
               this.value = value;
               this.StringToObjectConversion = new conversion(parseBoolFromRegistry);
        }
        public DSNAttribute(string name, string description, string value, bool isRequired):this(name, description, value){
            this.isRequired = isRequired;
        }
        public DSNAttribute(string name, string description, bool value, bool isRequired):this(name, description, value){
            this.isRequired = isRequired;
        }
        public DSNAttribute(string name, string description, string value, bool isRequired, bool isNumeric):this(name, description, value, isRequired){
            this.isNumeric = isNumeric;
        }
        public DSNAttribute(string name, string description, bool value, bool isRequired, bool isNumeric):this(name, description, value, isRequired){
            this.isNumeric = isNumeric;
        }
        /// <summary>
        /// The alias list passed in is stored as the same reference, so it becomes this attribute's
        /// own list rather than a copy.
        /// </summary>
        public DSNAttribute(string name, string description, string value, bool isRequired, bool isNumeric, IList<String> alias) : this(name, description, value, isRequired) {
            this.isNumeric = isNumeric;
            this.allAlias = alias;
        }
        public DSNAttribute(string name, string description, bool value, bool isRequired, bool isNumeric, IList<String> alias) : this(name, description, value, isRequired) {
            this.isNumeric = isNumeric;
            this.allAlias = alias;
        }
        public IList<String> AllAlias {
            get { return allAlias; }
        }

        public string CurrentAlias {
            get { return currentAlias; }
            set { currentAlias = value; }
        }

        public bool IsRequired
        {
            get { return isRequired; }
            set { isRequired = value; }
        }

        public bool IsNumeric
        {
            get { return isNumeric; }
            set { isNumeric = value; }
        }

        /// <summary>
        /// Picks the bool overload for a bool value, and the string overload otherwise, so a
        /// string such as "true" stays a string.
        /// </summary>
        public DSNAttribute Clone() {
            if (value is bool)
            {
                // The clone gets the same alias list instance, so a change to the list through one
                // attribute shows in the other; CurrentAlias is not carried over and starts empty.
                return new DSNAttribute(name, description, (Boolean)value, isRequired, isNumeric, allAlias);
            }
            else {
                 return new DSNAttribute(name, description, value.ToString(), isRequired, isNumeric, allAlias);
            }
         }

        private object parseIntFromRegistry(String value) {
            return Int32.Parse(value);
        }
        private object parseBoolFromRegistry(String value) {
            // Lowercased with the invariant culture so case does not matter: "YES" and "On" give
            // true, while "2" or "no" give false.
            value = value.ToLowerInvariant();
            return (value == "true" || value == "1" || value == "yes" || value == "t" || value == "on");
        }

        private object parseStringFromRegistry(String value) {
            return value;
        }

        public override bool Equals(object obj)
        {
            var attribute = obj as DSNAttribute;
            if (attribute == null) return false;
            // Compares values with object.Equals, so a bool true and the string "True" count as
            // different values; this attribute's value must be non-null here.
            return this.name.Equals(attribute.name) && this.value.Equals(attribute.value);
        }
        public override int GetHashCode()
        {
            // Hashes the name only, which stays consistent with Equals because equal attributes
            // always share a name.
            return this.name.GetHashCode();
        }
        public override string ToString()
        {
            return String.Format("DSN Attribute Name: {0}, DSN Attribute Value : {1}",this.name, this.value);
        }

    }
}
