/*
 * Checks that GetIconUnicode gives a defined icon's glyph string, and an empty string for a value
 * with no member.
 */
using Shared.Wpf.Attributes;
using Shared.Wpf.Enums;
using Xunit;

namespace Tests;

public class IconAttributeTests {
	[Fact]
	public void GetIconUnicode_GivesTheMembersGlyph_AndEmptyForAValueWithNoMember() {
		Assert.Equal("\uf00c", IconAttribute.GetIconUnicode(FontAwesomeIcon.Check));
		Assert.Equal(string.Empty, IconAttribute.GetIconUnicode((FontAwesomeIcon)999));
	}
}
