using UnityEngine;
using UnityEngine.UI;

namespace ProgressBar
{
	using ProgressBar.Utils;
	/// <summary>
	/// m_Value is the target fill from 0 to 1, and Value reads and writes it as a percent. Update
	/// moves TransitoryValue toward the target at ProgressSpeed per second.
	/// </summary>
	[RequireComponent(typeof(Image))]
	public class ProgressRadialBehaviour : MonoBehaviour, IIncrementable, IDecrementable
	{

		/// <summary>
		/// If you use something like the Text script to show a number value on the bar, reference it here.
		/// To disable this, simply leave the slot empty.
		/// </summary>
		[SerializeField] private Text m_AttachedText;

		/// <summary>
		/// Supplies the fill within the Range [0.0f, 1.0f]
		/// Where 0.0f is empty, and 1.0f is full.
		/// </summary>
		private Image m_Fill;

		/// <summary>
		/// Stores an internal value to be used for transitioning this bar,
		/// or just setting its size instantly.
		/// </summary>
		private float m_Value;

		/// <summary>
		/// How fast the bar should fill from one point to another.
		/// </summary>
		public float ProgressSpeed;

		/// <summary>
		/// Determines if the script should detect for when the value is done filling.<para/>
		/// This is to trigger the OnCompleteMethods, invoking registered methods you may add.
		/// </summary>
		public bool TriggerOnComplete;

		/// <summary>
		/// The OnCompleteMethods that can be added to.
		/// </summary>
		[SerializeField] OnCompleteEvent OnCompleteMethods;

		/// <summary>
		/// Used to determine and access the progression of this script.
		/// This is the 'getter' and 'setter' in English. Basically allows us to use '.Value' to set the value of this script.<para/>
		/// *It's just good practice ;)
		/// </summary>
		public float Value {
			// Reports a whole percent, so a target of 0.333 reads as 33.
			get { return Mathf.Round(m_Value * 100f); }
			set { SetFillerSizeAsPercentage(value); }
		}

		/// <summary>
		/// Allows us to access the position the gameObject is transitioning to.
		/// </summary>
		public float TransitoryValue { get; private set; }

		/// <summary>
		/// Checks if we've finished filling up
		/// </summary>
		public bool isDone { get { return m_Value == 1.0f; } }

		/// <summary>
		/// Checks if the gameObject is not transitioning.
		/// </summary>
		public bool isPaused { get { return TransitoryValue == m_Value; } }

		void Start ()
		{
			//Grabs the image component
			m_Fill = GetComponent<Image>();

			//Sets the initial values
			m_Value = 0;
			// The attached text starts at "0 %".
			SetFillerSize(0);
		}

		void Update ()
		{
			if (TransitoryValue != m_Value)
			{
				float sign = m_Value - TransitoryValue; //Not mathf. Sign(ALWAYS 1.0f, -1.0f, 0.0f). We need to know the value's strength

				if (sign > 0.0f)
				{ //+
					TransitoryValue += ProgressSpeed * Time.deltaTime;
					// Snapping to the target stops the fill from overshooting and swinging around
					// it.
					if (TransitoryValue >= m_Value)
					{
						TransitoryValue = m_Value;
					}
				}
				else if (sign < 0.0f)
				{ //-
					TransitoryValue -= ProgressSpeed * Time.deltaTime;
					if (TransitoryValue <= m_Value)
					{
						TransitoryValue = m_Value;
					}
				}

				// Keeps the drawn fill inside the 0 to 1 range that fillAmount takes.
				if (TransitoryValue >= 1)
				{
					TransitoryValue = 1.0f;
				}
				else if (TransitoryValue < 0)
				{
					TransitoryValue = 0.0f;
				}

				SetFillerSize(TransitoryValue);

				// Fires only on the frame the fill reaches 1. After that the values match and
				// Update skips, so each arrival fires once.
				if (TriggerOnComplete && isPaused && isDone)
				{
					OnComplete();
				}
			}
		}
	



		/// <summary>
		/// Sets the Fill amount on the image with a float
		/// </summary>
		/// <param name="fill"></param>
		public void SetFillerSize(float fill)
		{
			if (m_AttachedText)
			{
				m_AttachedText.text = Mathf.RoundToInt(fill * 100.0f).ToString() + " %";
			}
			m_Fill.fillAmount = fill;
		}

		public void SetFillerSizeAsPercentage(float Percent)
		{
			//1 / 100 = 0.01f
			//25 / 100 = 0.25f
			//33 / 100 = 0.33f
			m_Value = Percent / 100.0f;

			// Out-of-range percents are clamped, so 150 becomes 1 and -20 becomes 0.
			if (m_Value < 0)
			{
				m_Value = 0f;
			}
			else if (m_Value > 1)
			{
				m_Value = 1f;
			}
		}


		public void OnComplete()
		{
			OnCompleteMethods.Invoke();
		}

		/// <summary>
		/// inc is in percent, so 10 moves the target by 0.1. The bar then moves toward it at
		/// ProgressSpeed.
		/// </summary>
		public void IncrementValue(float inc)
		{
			m_Value += (inc / 100.0f);

			if (m_Value > 1.0f)
			{ //Fixes bar, so it won't look weird
				m_Value = 1.0f;
			}
		}

		public void DecrementValue(float dec)
		{
			m_Value -= (dec / 100.0f);
			if (m_Value < 0.0f)
			{
				m_Value = 0f;
			}
		}
	}
}
