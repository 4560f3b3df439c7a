/*
 * Declares the token kinds for formula text, from group brackets and commands to plain text and
 * spaces.
 */
using System.Runtime.CompilerServices;

namespace Symerix.Formula
{
    public enum EToken
    {
        GroupS,     // 小括弧始括弧
        GroupE,     // 小括弧終括弧
        Command,    // テキスト以外のコマンド
        Upper,
        Bottom,
        Text,       // 数式と無関係な文章
        Compatible, // 数式と文章が混在する文章
        Space
    }
}
