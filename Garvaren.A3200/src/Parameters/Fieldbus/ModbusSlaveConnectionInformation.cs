using System;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Garvaren.A3200.Parameters.Fieldbus
{
    /// <summary>
    /// An object for storing modbus master parameters in a modbus master file.
    /// </summary>
    /// <threadsafety static="true" instance="False" />
    /// <preliminary />
    public class ModbusSlaveConnectionInformation : FieldbusConnectionInformation, ICloneable, IParameterFileStorable, System.IComparable
    {
        private int id;
        private int inputWordsCount;
        private int outputWordsCount;
        private int inputBitsCount;
        private int outputBitsCount;

        /// <summary>
        /// Creates a new <see cref="ModbusSlaveConnectionInformation" />.
        /// </summary>
        /// <param name="name">Name of the Modbus Master Connection.</param>
        /// <param name="id">Modbus slave ID (from 0 to 255) to use for the slave device..</param>
        /// <param name="inputWordsCount">Number of input words associated to this slave device.</param>
        /// <param name="outputWordsCount">Number of output words associated to this slave device.</param>
        /// <param name="inputBitsCount">Number of input bits associated to this slave device.</param>
        /// <param name="outputBitsCount">Number of output bits associated to this slave device.</param>
        /// <exception cref="ArgumentNullException">name is null.</exception>
        public ModbusSlaveConnectionInformation(string name, int id, int inputWordsCount, int outputWordsCount, int inputBitsCount, int outputBitsCount) : base(name)
        {
            // The checks run in argument order, so the first bad value decides which argument name
            // the ArgumentOutOfRangeException reports. The base constructor has already run by
            // then.
            this.id = validateId(id, "id");
            this.inputWordsCount = validateInputWordsCount(inputWordsCount, "inputWordsCount");
            this.outputWordsCount = validateOutputWordsCount(outputWordsCount, "outputWordsCount");
            this.inputBitsCount = validateInputBitsCount(inputBitsCount, "inputBitsCount");
            this.outputBitsCount = validateOutputBitsCount(outputBitsCount, "outputBitsCount");
        }

        /// <summary>
        /// Hidden default ctor for serialization
        /// </summary>
        internal ModbusSlaveConnectionInformation()
        {
        }

        /// <summary>
        /// The accepted range [0, 255] is the range of one unsigned byte. Both bounds are
        /// inclusive, so 0 and 255 pass and -1 and 256 throw.
        /// </summary>
        private int validateId(int value, string argumentName)
        {
            // A failed check throws before anything is stored. The old value stays in place.
            if (value < 0 || value > 255)
            {
                throw new ArgumentOutOfRangeException(argumentName);
            }

            return value;
        }

        /// <summary>
        /// Gets or sets the ID of the Modbus slave. The PC and CPU must have this same value. Valid range for value 
        /// is [0, 255].
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">Id is set with a value outside of the range {0, 255}.</exception>
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                // Setting the current value again raises no change notifications.
                if (this.id == value)
                {
                    return;
                }

                // Observers get "changing" before validation runs. If the value is out of range,
                // "changing" has been raised, the field keeps its old value, and "change" is never
                // raised.
                this.notifyPropertyChanging("Id");
                // The exception reports "value" as the argument name because the failing value
                // comes from the setter.
                this.id = this.validateId(value, "value");
                this.notifyPropertyChange("Id");
            }
        }

        /// <summary>
        /// The accepted range [0, 65535] is the range of an unsigned 16-bit number. Both bounds are
        /// inclusive.
        /// </summary>
        private int validateInputWordsCount(int value, string argumentName)
        {
            if (value < 0 || value > 65535)
            {
                throw new ArgumentOutOfRangeException(argumentName);
            }

            return value;
        }

        /// <summary>
        /// Gets or sets the input words count (number of registers). The PC and CPU must have the same value. The 
        /// valid range is [0, 65535].
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">InputWordsCount is set with a value outside of the range {0, 65535}.</exception>
        public int InputWordsCount
        {
            get
            {
                return this.inputWordsCount;
            }
            set
            {
                if (this.inputWordsCount == value)
                {
                    return;
                }

                // As with Id, "changing" is raised before validation, so a rejected value still
                // produces that notification.
                this.notifyPropertyChanging("InputWordsCount");
                this.inputWordsCount = this.validateInputWordsCount(value, "value");
                this.notifyPropertyChange("InputWordsCount");
            }
        }

        /// <summary>
        /// Same inclusive range [0, 65535] as the input word count.
        /// </summary>
        private int validateOutputWordsCount(int value, string argumentName)
        {
            if (value < 0 || value > 65535)
            {
                throw new ArgumentOutOfRangeException(argumentName);
            }

            return value;
        }

        /// <summary>
        /// Gets or sets the output words count (number of registers). The PC and CPU must have this same value. The 
        /// valid range is [0, 65535].
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">OutputWordsCount is set with a value outside of the range {0, 65535}.</exception>
        public int OutputWordsCount
        {
            get
            {
                return this.outputWordsCount;
            }
            set
            {
                if (this.outputWordsCount == value)
                {
                    return;
                }

                this.notifyPropertyChanging("OutputWordsCount");
                this.outputWordsCount = this.validateOutputWordsCount(value, "value");
                this.notifyPropertyChange("OutputWordsCount");
            }
        }

        /// <summary>
        /// Same inclusive range [0, 65535] as the word counts.
        /// </summary>
        private int validateInputBitsCount(int value, string argumentName)
        {
            if (value < 0 || value > 65535)
            {
                throw new ArgumentOutOfRangeException(argumentName);
            }

            return value;
        }

        /// <summary>
        /// Gets or sets the input bits count (number of coils/discrete). The PC and CPU must have this same value. 
        /// The valid range is [0, 65535].
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">InputBitsCount is set with a value outside of the range {0, 65535}.</exception>
        public int InputBitsCount
        {
            get
            {
                return this.inputBitsCount;
            }
            set
            {
                if (this.inputBitsCount == value)
                {
                    return;
                }

                this.notifyPropertyChanging("InputBitsCount");
                this.inputBitsCount = this.validateInputBitsCount(value, "value");
                this.notifyPropertyChange("InputBitsCount");
            }
        }

        /// <summary>
        /// Same inclusive range [0, 65535] as the other counts.
        /// </summary>
        private int validateOutputBitsCount(int value, string argumentName)
        {
            if (value < 0 || value > 65535)
            {
                throw new ArgumentOutOfRangeException(argumentName);
            }

            return value;
        }

        /// <summary>
        /// Gets or sets the output bits count (number of coils/discrete). The PC and CPU must have this same value.
        /// The valid range is [0, 65535].
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">OutputBitsCount is set with a value outside of the range {0, 65535}.</exception>
        public int OutputBitsCount
        {
            get
            {
                return this.outputBitsCount;
            }
            set
            {
                if (this.outputBitsCount == value)
                {
                    return;
                }

                this.notifyPropertyChanging("OutputBitsCount");
                // The input-bit validator is called here. It checks the same [0, 65535] range as
                // validateOutputBitsCount, so the accepted values are the same.
                this.outputBitsCount = this.validateInputBitsCount(value, "value");
                this.notifyPropertyChange("OutputBitsCount");
            }
        }

        /// <summary>Returns the hash code for this instance.</summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The sum is held in a long so that adding several int hash codes cannot overflow.
            // Each count is at most 65535 and Id is at most 255, so their part of the sum is
            // small. For example, Id 1 with every count 10 adds 41 to the base hash.
            long result = base.GetHashCode() + Id.GetHashCode() + InputBitsCount.GetHashCode() + InputWordsCount.GetHashCode() +
                OutputBitsCount.GetHashCode() + OutputWordsCount.GetHashCode();

            // Long.GetHashCode folds the 64-bit sum back into an int. Equal objects give equal
            // sums, so they get equal hash codes.
            return result.GetHashCode();
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>True if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
        /// <threadsafety static="true" instance="true" />
        public override bool Equals(object obj)
        {
            // The "as" cast makes null and objects of other types simply unequal, with no
            // exception.
            ModbusSlaveConnectionInformation that = obj as ModbusSlaveConnectionInformation;
            if (that == null)
            {
                return false;
            }

            // The base part, which includes Name, is compared first. Every field compared here is
            // also in GetHashCode, which keeps Equals and GetHashCode consistent.
            if (base.Equals(that))
            {
                if (this.Id.Equals(that.Id))
                {
                    if (this.InputBitsCount.Equals(that.InputBitsCount))
                    {
                        if (this.InputWordsCount.Equals(that.InputWordsCount))
                        {
                            if (this.OutputBitsCount.Equals(that.OutputBitsCount))
                            {
                                return this.OutputWordsCount.Equals(that.OutputWordsCount);
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that
        /// indicates whether the current instance precedes, follows, or occurs in the same position in the sort order
        /// as the other object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has the following
        /// meanings: Value Meaning Less than zero This instance comes before obj in the sort order. Zero This
        /// instance occurs in the same position in the sort order as obj. Greater than zero This instance comes after
        /// obj in the sort order.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// obj is not the same type as this instance and does not implement <see cref="System.IComparable" />.
        /// </exception>
        /// <threadsafety static="true" instance="true" />
        public int CompareTo(object obj)
        {
            // A null or a different type sorts before this instance (the result is 1), rather than
            // throwing ArgumentException.
            ModbusSlaveConnectionInformation that = obj as ModbusSlaveConnectionInformation;
            if (that == null)
            {
                return 1;
            }

            // The order is the base comparison, then Id, InputBits, InputWords, OutputBits,
            // OutputWords. The first difference decides the result. The field order here differs
            // from the constructor's parameter order.
            int comparisonResult = base.CompareTo(that);
            if (comparisonResult != 0)
            {
                return comparisonResult;
            }

            // Int32.CompareTo returns only the sign of the difference, so no overflow can occur.
            comparisonResult = this.Id.CompareTo(that.Id);
            if (comparisonResult != 0)
            {
                return comparisonResult;
            }

            comparisonResult = this.InputBitsCount.CompareTo(that.InputBitsCount);
            if (comparisonResult != 0)
            {
                return comparisonResult;
            }

            comparisonResult = this.InputWordsCount.CompareTo(that.InputWordsCount);
            if (comparisonResult != 0)
            {
                return comparisonResult;
            }

            comparisonResult = this.OutputBitsCount.CompareTo(that.OutputBitsCount);
            if (comparisonResult != 0)
            {
                return comparisonResult;
            }

            return this.OutputWordsCount.CompareTo(that.OutputWordsCount);
        }

        /// <summary>
        /// Creates a deep copy of this object.
        /// </summary>
        /// <returns>Clone of this object.</returns>
        object System.ICloneable.Clone()
        {
            // The clone goes through the public constructor, so every value is validated again.
            // All the fields are ints plus a string, so copying them by value is enough for a deep
            // copy.
            return new ModbusSlaveConnectionInformation(
                Name,
                Id,
                InputWordsCount,
                OutputWordsCount,
                InputBitsCount,
                OutputBitsCount);
        }

        /// <summary>
        /// Creates a strongly typed deep copy of this object.
        /// </summary>
        /// <returns>Clone of this object.</returns>
        public new ModbusSlaveConnectionInformation Clone()
        {
            // Both Clone methods share one implementation. The cast always succeeds because the
            // explicit Clone always builds this type.
            return (ModbusSlaveConnectionInformation)((System.ICloneable)this).Clone();
        }

        XmlElement IParameterFileStorable.ToXml(XmlDocument xmlDoc)
        {
            // The element name and namespace must match what the parameter file reader expects.
            XmlElement modbusMaster = xmlDoc.CreateElement("PcModbusSlave", "http://www.motion-schemas.example/xsd/Controller/Parameters/2009/");
            modbusMaster.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "name", this.Name));
            // The values are written with the current culture's ToString. For non-negative ints
            // with no group separators, this text still parses under InvariantCulture in FromXml.
            modbusMaster.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "id", this.Id.ToString()));
            modbusMaster.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "inputWords", this.InputWordsCount.ToString()));
            modbusMaster.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "outputWords", this.OutputWordsCount.ToString()));
            modbusMaster.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "inputBits", this.InputBitsCount.ToString()));
            modbusMaster.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "outputBits", this.OutputBitsCount.ToString()));

            return modbusMaster;
        }

        void IParameterFileStorable.FromXml(XmlElement sourceElement)
        {
            // A missing attribute falls back to an empty name or 0. Text that is present but not a
            // number makes int.Parse throw FormatException. A value out of range makes the setter
            // throw ArgumentOutOfRangeException, and any attributes already read stay applied.
            this.Name = sourceElement.Attributes["name"] != null ? sourceElement.Attributes["name"].Value : string.Empty;
            // The values are assigned through the properties, so they are validated and raise
            // change notifications. An attribute equal to the current value raises nothing.
            this.Id = sourceElement.Attributes["id"] != null ? int.Parse(sourceElement.Attributes["id"].Value, CultureInfo.InvariantCulture.NumberFormat) : 0;
            this.InputBitsCount = sourceElement.Attributes["inputBits"] != null ? int.Parse(sourceElement.Attributes["inputBits"].Value, CultureInfo.InvariantCulture.NumberFormat) : 0;
            this.InputWordsCount = sourceElement.Attributes["inputWords"] != null ? int.Parse(sourceElement.Attributes["inputWords"].Value, CultureInfo.InvariantCulture.NumberFormat) : 0;
            this.OutputBitsCount = sourceElement.Attributes["outputBits"] != null ? int.Parse(sourceElement.Attributes["outputBits"].Value, CultureInfo.InvariantCulture.NumberFormat) : 0;
            this.OutputWordsCount = sourceElement.Attributes["outputWords"] != null ? int.Parse(sourceElement.Attributes["outputWords"].Value, CultureInfo.InvariantCulture.NumberFormat) : 0;
        }
    }
}
