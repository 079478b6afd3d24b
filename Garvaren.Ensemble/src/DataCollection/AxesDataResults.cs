/*
 * Regroups per-axis data-collection results into per-signal views. Each property walks every slot
 * up to Capacity and takes one signal from each non-null AxisDataResults. It then wraps the
 * gathered array in a new AxesDataContainer with the names, collection period and mask stored by
 * the constructor, so every view carries the same labels and timing. PositionError and
 * VelocityError read the count-based views and then divide their values in place by each axis's
 * PositionScaleFactor. Every property read builds a new container, so repeated reads allocate
 * again.
 */
using System.Collections.Generic;
using Garvaren.Common.Collections;

using Garvaren.Ensemble.Status;

namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Slots are reached by integer index and by axis name. A slot may be null, and every view
    /// below leaves the matching entry null.
    /// </summary>
    public class AxesDataResults : NamedMaskedConstantCollection<AxisDataResults,string,AxisMask>
    {
        /// <summary>
        /// Axis names, handed unchanged to every container built below.
        /// </summary>
        string[] names;
        /// <summary>
        /// Collection period, handed unchanged to every container built below.
        /// </summary>
        double collectionPeriod;
        /// <summary>
        /// The axes array goes to the base collection, which supplies Capacity, Mask and both
        /// indexers used by the properties.
        /// </summary>
        internal AxesDataResults(AxisDataResults[] axes, string[] names, double collectionPeriod)
            : base(axes)
        {
            this.names = names;
            this.collectionPeriod = collectionPeriod;
        }


        public AxesDataContainer<AxisCommandData> Command
        {
            get
            {
                // The array is sized by Capacity rather than by the number of axes present, so
                // index i keeps matching slot i. With Capacity 4 and axes only in slots 0 and 2,
                // temp[1] and temp[3] stay null.
                AxisCommandData[] temp = new AxisCommandData[Capacity];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].Command;
                    }
                }
                // The collection's Mask is cast to int and passed next to the names and period,
                // the same way in every property of this class.
                return new AxesDataContainer<AxisCommandData>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        public AxesDataContainer<AxisFeedbackData> Feedback
        {
            get
            {
                AxisFeedbackData[] temp = new AxisFeedbackData[Capacity];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].Feedback;
                    }
                }
                return new AxesDataContainer<AxisFeedbackData>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        /// <summary>
        /// Raw position error in counts, unscaled; PositionError builds on this view.
        /// </summary>
        public AxesDataContainer<double[]> PositionErrorCounts
        {
            get
            {
                double[][] temp = new double[Capacity][];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].PositionErrorCounts;
                    }
                }
                return new AxesDataContainer<double[]>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        public AxesDataContainer<double[]> PositionError
        {
            get
            {
                // Each read of PositionErrorCounts builds a new container, and this getter then
                // edits that container's arrays before returning it.
                AxesDataContainer<double[]> ret = PositionErrorCounts;
                // The key of each pair is an axis name, which is used to look up that axis and its
                // scale factor.
                foreach (KeyValuePair<string,double[]> item in ret)
                {
                    for (int i = 0; i < item.Value.Length; i++)
                    {
                        // Divides each sample in place. A count value of 500 with a
                        // PositionScaleFactor of 1000 becomes 0.5.
                        item.Value[i] /= this[item.Key].PositionScaleFactor;
                    }
                }
                return ret;
            }
        }

        public AxesDataContainer<double[]> VelocityErrorCounts
        {
            get
            {
                double[][] temp = new double[Capacity][];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].VelocityErrorCounts;
                    }
                }
                return new AxesDataContainer<double[]>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        public AxesDataContainer<double[]> VelocityError
        {
            get
            {
                // Uses the same in-place scaling as PositionError, starting from a newly built
                // counts view.
                AxesDataContainer<double[]> ret = VelocityErrorCounts;
                foreach (KeyValuePair<string, double[]> item in ret)
                {
                    for (int i = 0; i < item.Value.Length; i++)
                    {
                        // Velocity samples are also divided by PositionScaleFactor. For example,
                        // 2000 / 1000 gives 2.
                        item.Value[i] /= this[item.Key].PositionScaleFactor;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Current arrays are float and are returned as gathered, without any scaling.
        /// </summary>
        public AxesDataContainer<float[]> CurrentFeedback
        {
            get
            {
                float[][] temp = new float[Capacity][];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].CurrentFeedback;
                    }
                }
                return new AxesDataContainer<float[]>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        public AxesDataContainer<float[]> CurrentCommand
        {
            get
            {
                float[][] temp = new float[Capacity][];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].CurrentCommand;
                    }
                }
                return new AxesDataContainer<float[]>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        public AxesDataContainer<float[]> CurrentError
        {
            get
            {
                float[][] temp = new float[Capacity][];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].CurrentError;
                    }
                }
                return new AxesDataContainer<float[]>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        /// <summary>
        /// Digital and analog I/O views hold one typed data object per axis, not a sample array.
        /// </summary>
        public AxesDataContainer<AxisDigitalInputData> DigitalInput
        {
            get
            {
                AxisDigitalInputData[] temp = new AxisDigitalInputData[Capacity];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].DigitalInput;
                    }
                }
                return new AxesDataContainer<AxisDigitalInputData>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        public AxesDataContainer<AxisDigitalOutputData> DigitalOutput
        {
            get
            {
                AxisDigitalOutputData[] temp = new AxisDigitalOutputData[Capacity];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].DigitalOutput;
                    }
                }
                return new AxesDataContainer<AxisDigitalOutputData>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        public AxesDataContainer<AxisAnalogInputData> AnalogInput
        {
            get
            {
                AxisAnalogInputData[] temp = new AxisAnalogInputData[Capacity];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].AnalogInput;
                    }
                }
                return new AxesDataContainer<AxisAnalogInputData>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        public AxesDataContainer<AxisAnalogOutputData> AnalogOutput
        {
            get
            {
                AxisAnalogOutputData[] temp = new AxisAnalogOutputData[Capacity];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].AnalogOutput;
                    }
                }
                return new AxesDataContainer<AxisAnalogOutputData>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        /// <summary>
        /// The optional data channels and auxiliary feedback follow the same slot-for-slot
        /// gathering, with no unit conversion.
        /// </summary>
        public AxesDataContainer<double[]> OptionalData1
        {
            get
            {
                double[][] temp = new double[Capacity][];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].OptionalData1;
                    }
                }
                return new AxesDataContainer<double[]>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        public AxesDataContainer<double[]> OptionalData2
        {
            get
            {
                double[][] temp = new double[Capacity][];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].OptionalData2;
                    }
                }
                return new AxesDataContainer<double[]>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        public AxesDataContainer<double[]> PositionFeedbackAuxiliary
        {
            get
            {
                double[][] temp = new double[Capacity][];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].PositionFeedbackAuxiliary;
                    }
                }
                return new AxesDataContainer<double[]>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        /// <summary>
        /// Each axis contributes an array of AxisFault values, one entry per collected sample as
        /// the axis stores them.
        /// </summary>
        public AxesDataContainer<AxisFault[]> AxisFault
        {
            get
            {
                AxisFault[][] temp = new AxisFault[Capacity][];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].AxisFault;
                    }
                }
                return new AxesDataContainer<AxisFault[]>(temp, names, collectionPeriod, (int)Mask);
            }
        }

        /// <summary>
        /// Status is gathered the same way as faults, as one AxisStatus array per axis.
        /// </summary>
        public AxesDataContainer<AxisStatus[]> AxisStatus
        {
            get
            {
                AxisStatus[][] temp = new AxisStatus[Capacity][];
                for (int i = 0; i < Capacity; i++)
                {
                    if (this[i] != null)
                    {
                        temp[i] = this[i].AxisStatus;
                    }
                }
                return new AxesDataContainer<AxisStatus[]>(temp, names, collectionPeriod, (int)Mask);
            }
        }
    }
}
