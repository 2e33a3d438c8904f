/*
 * Plain data for one dialog button: its label, whether it acts as a normal, default or cancel
 * button, and the integer result it carries.
 */
namespace Externals.UICustom.DialogBox
{
    public class DialogButton
    {
        public string Text { get; set; }
        public Behavior BehaviorType { get; set; }
        public int? ResultValue { get; set; }

        public DialogButton(string text, Behavior behavior, int resultValue)
        {
            Text = text;
            BehaviorType = behavior;
            ResultValue = resultValue;
        }

        public enum Behavior
        {
            Normal,
            Default,
            Cancel,
        }
    }
}
