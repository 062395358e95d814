/*
 * Builds the message for a process that cannot run while another one is running, and can append a
 * caller-supplied detail line after the fixed sentence.
 */
using System;

namespace TORMETO.BaseFramework.Menu
{
    public sealed class ConflictedInformationMessage
    {
        private readonly string m_CustomInformationMessage;

        public ConflictedInformationMessage(string customInformationMessage = null)
        {
            if (string.IsNullOrEmpty(customInformationMessage))
            {
                return;
            }

            // Line breaks are removed first so the detail fits on the single line after the fixed
            // text; StringTool.GetStartSubString then keeps only its start, with 90 as the limit
            // argument.
            string replacedMessage = customInformationMessage.Replace(Environment.NewLine, string.Empty);

            m_CustomInformationMessage = StringTool.GetStartSubString(replacedMessage, 90);
        }

        public string GetValue()
        {
            // With no argument, or a null or empty one, the field stays null and only the fixed
            // sentence is returned.
            if (string.IsNullOrEmpty(m_CustomInformationMessage))
            {
                return "以下の処理が起動しているため、この処理は実行できません。";
            }

            return "以下の処理が起動しているため、この処理は実行できません。" + Environment.NewLine + m_CustomInformationMessage;
        }
    }
}
