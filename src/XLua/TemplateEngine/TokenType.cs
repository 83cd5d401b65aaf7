/*
 * Three token kinds, Code, Eval and Text, numbered 0 through 2.
 */
namespace XLua.TemplateEngine {
    public enum TokenType : int {
        Code = 0,
        Eval = 1,
        Text = 2,
    }
}
