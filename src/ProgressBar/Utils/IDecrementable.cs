/*
 * Declares a contract for objects whose value can be lowered by a float amount.
 */
using UnityEngine;

namespace ProgressBar.Utils
{
	public interface IDecrementable
	{
		void DecrementValue( float dec );
	}
}
