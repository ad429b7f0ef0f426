/// <summary>
/// A static flag, set from outside, marking the cursor as over UI.
/// </summary>
public static class InputWrapper
{
	public static bool isCursorOverUI;
}
