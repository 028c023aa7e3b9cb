/*
 * Renumbers one slice's level buttons for the map copy it occupies, then refreshes each button.
 */
using UnityEngine;

public class MapSlice : MonoBehaviour
{
	public int startIndex;																//关卡开始位置
	public LevelButton[] levelButton;													//关卡按钮对象数组
	private int totalLevelButtonCount = 52;												//按钮总个数

	public void SetMapSlice(int index)
	{
		for (int i = 0; i < levelButton.Length; i++) 
		{
            // Example: startIndex 18, index 2, button 3 gives 52 * 2 + 3 + 18 = 125.
            levelButton[i].levelIndex = totalLevelButtonCount * index + i + startIndex;
            levelButton[i].ShowButtonState();
		}
	}
}
