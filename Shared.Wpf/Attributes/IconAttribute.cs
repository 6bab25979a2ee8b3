/*
 * Attaches a glyph string to enum fields and reads it back by reflection, returning an empty
 * string when either the field or its attribute is missing.
 */
using Shared.Wpf.Enums;

namespace Shared.Wpf.Attributes;

[AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
public sealed class IconAttribute(string unicode) : Attribute {
	public string Unicode { get; } = unicode;

	/// <summary>
	/// 指定したアイコンのUnicode値を取得
	/// </summary>
	/// <param name="icon"></param>
	/// <returns></returns>
	public static string GetIconUnicode(FontAwesomeIcon icon) {
		// デフォルト値
		string result = string.Empty;

		// アイコン操作
		var members = icon.GetType().GetMember(icon.ToString());
		// An undefined value such as (FontAwesomeIcon)999 turns into the string "999" through
		// ToString, which matches no member, so the empty default is returned.
		if (members != null && members.Length > 0) {
			// アイコンのUnicode値を取得
			var attributes = members[0].GetCustomAttributes(typeof(IconAttribute), false);
			if (attributes.Length > 0) {
				result = ((IconAttribute)attributes[0]).Unicode;
			}
		}

		return result;
	}
}
