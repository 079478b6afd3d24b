/*
 * Identifies a fieldbus connection by its name alone: equality, hashing and ordering all go
 * through Name. The setter raises internal PropertyChanging and PropertyChanged events around each
 * real change. A name may never be assigned null, but the internal parameterless constructor
 * leaves it null, so Name must be set before hashing, equality or comparison.
 */
using System;
using System.ComponentModel;

using Garvaren.Common;

namespace Garvaren.A3200.Parameters.Fieldbus
{
    public class FieldbusConnectionInformation : INamed<string>, IComparable
    {
        string name;
        public FieldbusConnectionInformation(string name)
        {
            this.name = validateName(name, "name");
        }
        internal FieldbusConnectionInformation() { }

        string validateName(string value, string argumentName)
        {
            if (value == null) throw new ArgumentNullException(argumentName);
            return value;
        }
        /// <summary>
        /// Gets or sets the name of the Fieldbus connection.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Re-assigning the same name, such as "Axis1" twice, returns early and raises no
                // events; while the stored name is still null, every assignment goes on to
                // validation.
                if (name != null && name.Equals(value)) return;
                // PropertyChanging fires before validation, so a null value raises it and then
                // throws, leaving the name unchanged.
                notifyPropertyChanging("Name");
                name = validateName(value, "value");
                notifyPropertyChange("Name");
            }
        }

        /// <summary>
        /// Gets the Hash Code corresponding to the current object.
        /// </summary>
        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified object has the same name as the current instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current instance.</param>
        public override bool Equals(object obj)
        {
            FieldbusConnectionInformation replica = obj as FieldbusConnectionInformation;
            if (replica == null) return false;
            return Name.Equals(value: replica.Name );
        }
     
        public int CompareTo(object obj)
        {
            FieldbusConnectionInformation replica = obj as FieldbusConnectionInformation;
            // Null or any other type sorts before this instance.
            if (replica == null) return 1;
            // This ordering uses the culture-sensitive string comparison, while Equals compares
            // ordinally.
            return Name.CompareTo(replica.Name);
        }

        internal void notifyPropertyChange(string propertyName)
        {
            // The handler is copied first, so a subscriber leaving after the null check cannot
            // cause a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        internal void notifyPropertyChanging(string propertyName)
        {
            PropertyChangingEventHandler handler = PropertyChanging;
            if (handler != null) handler(this, new PropertyChangingEventArgs(propertyName));
        }

        internal event PropertyChangedEventHandler PropertyChanged;
        internal event PropertyChangingEventHandler PropertyChanging;
    }
}
