/*
 * Paragraph section kinds; Default equals ParagraphText (0).
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum ParagraphSectionType
    {
        ParagraphText = 0,
        BoldText = 1,
        ConsumerInputLink = 2,
        Default = ParagraphText
    }
}
