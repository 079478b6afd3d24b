/*
 * Builds the "I/O" category from two child categories, analog filters and brake, plus nine direct
 * axis parameters: five typed int and four typed float. init first constructs both children with
 * the same creator and context key, then creates its own parameters by name. Finally it hands the
 * name, the two children and the nine parameters to the base class. The getter-only properties
 * return the stored references unchanged.
 */
namespace Garvaren.A3200.Parameters
{
	public class AxisIOParameterCategory : ParameterCategory
	{
		private AxisIOAnalogFiltersParameterCategory AnalogFilters_;

		private AxisIOBrakeParameterCategory Brake_;

		private TypedParameter<int> IOSetup_;

		private TypedParameter<int> EncoderDivider_;

		private TypedParameter<int> SSINet1Setup_;

		private TypedParameter<int> SSINet2Setup_;

		private TypedParameter<int> DriveOutputCommandDelay_;

		/// <summary>
		/// The four analog input offsets, numbered 0 to 3, are float-typed, unlike the int-typed
		/// setup, divider, SSI net and delay fields above.
		/// </summary>
		private TypedParameter<float> Analog0InputOffset_;

		private TypedParameter<float> Analog1InputOffset_;

		private TypedParameter<float> Analog2InputOffset_;

		private TypedParameter<float> Analog3InputOffset_;

		public AxisIOAnalogFiltersParameterCategory AnalogFilters
		{
			get
			{
				return this.AnalogFilters_;
			}
		}

		public AxisIOBrakeParameterCategory Brake
		{
			get
			{
				return this.Brake_;
			}
		}

		public TypedParameter<int> IOSetup
		{
			get
			{
				return this.IOSetup_;
			}
		}

		public TypedParameter<int> EncoderDivider
		{
			get
			{
				return this.EncoderDivider_;
			}
		}

		public TypedParameter<int> SSINet1Setup
		{
			get
			{
				return this.SSINet1Setup_;
			}
		}

		public TypedParameter<int> SSINet2Setup
		{
			get
			{
				return this.SSINet2Setup_;
			}
		}

		public TypedParameter<int> DriveOutputCommandDelay
		{
			get
			{
				return this.DriveOutputCommandDelay_;
			}
		}

		public TypedParameter<float> Analog0InputOffset
		{
			get
			{
				return this.Analog0InputOffset_;
			}
		}

		public TypedParameter<float> Analog1InputOffset
		{
			get
			{
				return this.Analog1InputOffset_;
			}
		}

		public TypedParameter<float> Analog2InputOffset
		{
			get
			{
				return this.Analog2InputOffset_;
			}
		}

		public TypedParameter<float> Analog3InputOffset
		{
			get
			{
				return this.Analog3InputOffset_;
			}
		}

		internal AxisIOParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		/// <summary>
		/// The children are built before any direct parameter. If either child constructor throws,
		/// none of the nine direct fields is assigned on first construction. A failed cast among
		/// the direct parameters leaves the later ones unassigned. Calling init again replaces
		/// every field, children included.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			this.AnalogFilters_ = new AxisIOAnalogFiltersParameterCategory(creator, contextKey);
			this.Brake_ = new AxisIOBrakeParameterCategory(creator, contextKey);
			this.IOSetup_ = (TypedParameter<int>)creator.CreateAxis("IOSetup", contextKey);
			this.EncoderDivider_ = (TypedParameter<int>)creator.CreateAxis("EncoderDivider", contextKey);
			this.SSINet1Setup_ = (TypedParameter<int>)creator.CreateAxis("SSINet1Setup", contextKey);
			this.SSINet2Setup_ = (TypedParameter<int>)creator.CreateAxis("SSINet2Setup", contextKey);
			this.DriveOutputCommandDelay_ = (TypedParameter<int>)creator.CreateAxis("DriveOutputCommandDelay", contextKey);
			this.Analog0InputOffset_ = (TypedParameter<float>)creator.CreateAxis("Analog0InputOffset", contextKey);
			this.Analog1InputOffset_ = (TypedParameter<float>)creator.CreateAxis("Analog1InputOffset", contextKey);
			this.Analog2InputOffset_ = (TypedParameter<float>)creator.CreateAxis("Analog2InputOffset", contextKey);
			this.Analog3InputOffset_ = (TypedParameter<float>)creator.CreateAxis("Analog3InputOffset", contextKey);
			// Both arrays follow creation order, with the analog offsets kept in their 0 to 3
			// numbering.
			base.init("I/O", new ParameterCategory[]
			{
				this.AnalogFilters_,
				this.Brake_
			}, new Parameter[]
			{
				this.IOSetup_,
				this.EncoderDivider_,
				this.SSINet1Setup_,
				this.SSINet2Setup_,
				this.DriveOutputCommandDelay_,
				this.Analog0InputOffset_,
				this.Analog1InputOffset_,
				this.Analog2InputOffset_,
				this.Analog3InputOffset_
			});
		}
	}
}
