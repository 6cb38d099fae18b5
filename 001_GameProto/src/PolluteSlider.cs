/*
 * Sets up an APSlider with a total time, snapping it to 0 before setting the value to 1.
 */
using UnityEngine;

public class PolluteSlider : MonoBehaviour {
	public APSlider slider;

	/// <summary>
	/// 初始化，传入时间
	/// </summary>
	/// <param name="totalTime"></param>
	public void InitializeSlider(int totalTime) {
		slider.totalTime = totalTime;

		slider.SetValueWithOutAnimation(0);
		slider.Value = 1;
	}
}
