/*
 * Sets the soft input mode, optionally to pan, and dismisses the keyboard.
 */
namespace LanveDor.Environment
{
    public interface IKeyboardAssist
    {
        void SetCorrectSoftInputMode(bool usePanSoftInputMode = false);
        void DismissKeyboard();
    }
}
