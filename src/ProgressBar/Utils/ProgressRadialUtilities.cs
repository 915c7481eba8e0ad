using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace ProgressBar.Utils
{
	/// <summary>
	/// Serializable so that listeners can be assigned in the Inspector.
	/// </summary>
	[System.Serializable]
	public class OnCompleteEvent : UnityEvent { }

	/// <summary>
	/// FillerProperty is a class that handles the 'filler' of the progress bar.<para/>
	/// It handles the minimum width and maximum width, from pixel point A to pixel point B.<para/>
	/// </summary>
	public class FillerProperty
	{
		/// <summary>
		/// A plain data holder; nothing checks that MinWidth is below MaxWidth.
		/// </summary>
		public float MaxWidth;
		public float MinWidth;

		/// <summary>
		/// Filler Constructor
		/// </summary>
		/// <param name="Min">Minimum width of the bar</param>
		/// <param name="Max">Maximum width of the bar </param>
		public FillerProperty(float Min, float Max)
		{
			MinWidth = Min;
			MaxWidth = Max;
		}
	}

	/// <summary>
	/// ProgressValue is the class that stores the value state of the progress bar.
	/// It allows for different ways to get specific value and return certain sizes
	/// depending on how it will be used by the filler
	/// </summary>
	public class ProgressValue
	{
		/// <summary>
		/// The value is stored as given and never clamped. Normalized divides by m_MaxValue, so 30
		/// of 120 gives 0.25, or 25 percent. A max of zero gives infinity or NaN under float
		/// division.
		/// </summary>
		private float m_Value;
		private float m_MaxValue;

		/// <summary>
		/// Creates the 'Value' state of the bar
		/// </summary>
		/// <param name="value">Discrete value within a range of '0' to the max Value</param>
		/// <param name="MaxValue">End of scale</param>
		public ProgressValue(float value, float MaxValue)
		{
			m_Value = value;
			m_MaxValue = MaxValue;
		}

		/// <summary>
		/// Sets a new Value
		/// </summary>
		/// <param name="newValue"></param>
		public void Set(float newValue) { m_Value = newValue; }


		/// <summary>
		/// Raw value with no scaling. AsInt and PercentAsInt truncate toward zero, so 2.9 becomes 2
		/// and 99.9 percent becomes 99.
		/// </summary>
		public float AsFloat { get { return m_Value; } }

		/// <summary>
		/// Returns the Value as an Integer
		/// a float is casted to an int
		/// </summary>
		public int AsInt { get { return (int)m_Value; } }

		/// <summary>
		/// Returns the Value as a Normalized value
		/// </summary>
		public float Normalized { get { return m_Value / m_MaxValue; } }

		/// <summary>
		/// Returns the value as a percent
		/// </summary>
		public float PercentAsFloat { get { return Normalized * 100.0f; } }

		/// <summary>
		/// Returns the value as a percent, truncated to a whole number
		/// </summary>
		public float PercentAsInt { get { return (int)PercentAsFloat; } }
	}
}
