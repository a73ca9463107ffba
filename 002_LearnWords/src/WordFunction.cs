/*
 * Stateless helpers: a regex test for English words, a choice of question type from a word's
 * objective and Status, and a letter mask used as a hint.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace LearnWords
{
    /// <summary>
    /// 单词相关的公用函数
    /// </summary>
    public static class WordFunction
    {
        /// <summary>
        /// 是否英语单词：字母组成，中间可以有 ' 或 -（如 don't, well-known）
        /// </summary>
        public static bool isWord(string s)
        {
            // Single letters pass, but a leading, trailing or doubled ' or - fails. "a" and
            // "o'clock" match; "-ab" and "a--b" do not.
            return s != null && Regex.IsMatch(s, "^[A-Za-z]+(['-][A-Za-z]+)*$");
        }

        /// <summary>
        /// 按学习目标出题："A" 选择词义，"B" 听音选择，"C" 听写，"D" 键入单词。
        /// 目标为运用（空）的词，牢记度低于3时先做选择题。
        /// </summary>
        public static string GetQuesType(string objective, int status)
        {
            switch (objective)
            {
                case "A":
                    return "A";
                case "B":
                    return "B";
                case "C":
                    return "C";
                default:
                    // Any other objective, empty included: Status 2 gives A, and 3 or above gives
                    // D.
                    return status < 3 ? "A" : "D";
            }
        }

        /// <summary>
        /// 提示：只留首尾字母，其余字母换成*，如 remember 为 r******r
        /// </summary>
        public static string genMask(string answer)
        {
            StringBuilder sb = new StringBuilder(answer);
            // Only letters are masked, so "well-known" gives w***-****n; strings shorter than 3
            // come back unchanged.
            for (int i = 1; i < sb.Length - 1; i++)
            {
                if (char.IsLetter(sb[i])) sb[i] = '*';
            }
            return sb.ToString();
        }
    }
}
