/*
 * Turns a WPF binding into a true or false test. The source value is compared against
 * ComparisonValue using Operator. Each constructor installs a BooleanConverter that keeps a
 * reference back to the binding. The converter therefore reads the current Operator and
 * ComparisonValue on every conversion, so changes made through the setters apply to the next
 * conversion. The two-argument constructor accepts only ze and nz, which need no comparison value.
 * The three-argument one accepts every other operator. The conversion runs only from source to
 * target.
 */
using System;
using System.ComponentModel;
using System.Windows.Data;
using System.Globalization;

using NORSANEX.Debugging;

namespace NORSANEX.CSharp.ComponentModel
{
	public class BindingComparator : Binding
	{
        #region - Enum ComparisonOperator //
		/// <summary>
		/// ze and nz look only at whether the source value is null. The other six compare the
		/// source value against ComparisonValue.
		/// </summary>
		public enum ComparisonOperator { eq, ne, lt, gt, le, ge, ze, nz };
		#endregion

		#region - Boolean Converter //
		public class BooleanConverter : IValueConverter
		{
			/// <summary>
			/// Binding whose Operator and ComparisonValue are read on each Convert call.
			/// </summary>
			private BindingComparator _Binding;
			public BooleanConverter(BindingComparator binding)
			{
				_Binding = binding;
			}

			/// <summary>
			/// Converts ComparisonValue to the runtime type of the source value, then compares the
			/// two with IComparable.CompareTo. For example, with value 5 (int), ComparisonValue "3"
			/// and gt, ChangeType gives 3, CompareTo returns a positive number and the result is
			/// true.
			/// </summary>
			public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			{
				// A null source gives true only for ze; every other operator, nz included, gives
				// false.
				if (value == null)
				{
					if (_Binding.Operator == ComparisonOperator.ze)
					{
						return (true);
					}

					return (false);
				}

				// A non-null value is false for ze and true for nz.
				if (_Binding.Operator == ComparisonOperator.ze || _Binding.Operator == ComparisonOperator.nz)
				{
					return (_Binding.Operator == ComparisonOperator.nz);
				}

				Type valueType = value.GetType();

				object comparisonValue = null;
				try
				{
					// A string that cannot be parsed as the value's type, such as "abc" for an
					// int, throws FormatException and the test is false. OverflowException and any
					// other exception are not caught here.
					comparisonValue = System.Convert.ChangeType(_Binding.ComparisonValue, valueType);
				} catch (FormatException)
				{
					return (false);
				} catch (InvalidCastException)
				{
					// When ChangeType has no conversion for the type, the TypeConverter of the
					// source value is tried instead. If it cannot convert from the comparison
					// value's type, a warning is logged and the test is false.
					TypeConverter typeConverter = TypeDescriptor.GetConverter(value);
					if (typeConverter != null)
					{
						if (typeConverter.CanConvertFrom(_Binding.ComparisonValue.GetType()))
						{
							comparisonValue = typeConverter.ConvertFrom(_Binding.ComparisonValue);
						}
						else
						{
							Obbevik.Warning("typeConverter.CanConvertFrom returned false");
						}
					}
					else
					{
						Obbevik.Warning("GetConverter failed");
					}

					if (comparisonValue == null)
					{
						return (false);
					}
				}

				int comparisonResult = 0;
				// Values without IComparable fall back to reference identity, so only eq and ne
				// can return true for them.
				if (value is IComparable)
				{
					comparisonResult = ((IComparable)value).CompareTo(comparisonValue);
				} else
				{
					if (_Binding.Operator == ComparisonOperator.eq)
					{
						return (Object.ReferenceEquals(value, comparisonValue));
					} else if (_Binding.Operator == ComparisonOperator.ne)
					{
						return (!Object.ReferenceEquals(value, comparisonValue));
					}

					return (false);
				}

				// ze and nz are handled above, so they have no case here.
				switch (_Binding.Operator)
				{
					case ComparisonOperator.eq:
						return (comparisonResult == 0);
					case ComparisonOperator.ne:
						return (comparisonResult != 0);
					case ComparisonOperator.lt:
						return (comparisonResult < 0);
					case ComparisonOperator.gt:
						return (comparisonResult > 0);
					case ComparisonOperator.le:
						return (comparisonResult <= 0);
					case ComparisonOperator.ge:
						return (comparisonResult >= 0);
				}

				return (false);
			}

			public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
			{
				// Writing back from target to source is not supported.
				throw new NotImplementedException();
			}
		}
		#endregion

		#region - Properties //
		public ComparisonOperator Operator { get; set; }
		public object ComparisonValue { get; set; }
        #endregion

		/// <summary>
		/// Empty path, eq and an empty string as comparison value; the properties can be changed
		/// afterwards through their setters.
		/// </summary>
		public BindingComparator () : this("", ComparisonOperator.eq, "") { }
		public BindingComparator(string path, ComparisonOperator op) : base(path)
		{
			// Rejects every operator that needs a comparison value, since none is given here.
			if (op != ComparisonOperator.ze && op != ComparisonOperator.nz)
			{
				throw new ArgumentException("BindingComparator constructor having two argument can be used only with the operators 'ze' or 'nz'");
			}

			Operator = op;
			Converter = new BooleanConverter(this);
		}
		public BindingComparator(string path, ComparisonOperator op, string value) : base (path)
		{
			if (op == ComparisonOperator.ze || op == ComparisonOperator.nz)
			{
				throw new ArgumentException("BindingComparator constructor having three argument cannot be used with the operators 'ze' or 'nz'");
			}
			
			Operator = op;
			ComparisonValue = value;
			Converter = new BooleanConverter(this);
		}
	}
}
