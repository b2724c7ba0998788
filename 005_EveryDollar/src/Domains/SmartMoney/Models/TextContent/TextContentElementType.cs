/*
 * Names the kinds of text content element. For serializers that honor EnumMember, each value gives
 * the wire name, so SubheadingOne maps to "sub1" and PrimaryButton to "primaryButton". Changing a
 * value therefore changes what is read and written.
 */
using System.Runtime.Serialization;

namespace EveryDollar.Domains.SmartMoney.Models.TextContent;
public enum TextContentElementType
{
	[EnumMember(Value = "title")]
	Title,
	[EnumMember(Value = "paragraph")]
	Paragraph,
	[EnumMember(Value = "sub1")]
	SubheadingOne,
	[EnumMember(Value = "sub2")]
	SubheadingTwo,
	[EnumMember(Value = "sub3")]
	SubheadingThree,
	[EnumMember(Value = "image")]
	Image,
	[EnumMember(Value = "list")]
	List,
	[EnumMember(Value = "noIndicatorListItem")]
	NoIndicatorListItem,
	[EnumMember(Value = "numberListItem")]
	NumberListItem,
	[EnumMember(Value = "bulletListItem")]
	BulletListItem,
	[EnumMember(Value = "secondaryButton")]
	SecondaryButton,
	[EnumMember(Value = "primaryButton")]
	PrimaryButton
}
