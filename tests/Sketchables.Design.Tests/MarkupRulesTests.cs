/*
 * Checks the markup rules against fixed strings: line splitting in ParseMarkup, directive reading
 * and writing through SketchItem.Value, and matching of a line by its content through an ItemInfo
 * subclass that only supplies the identifier.
 */
using System.Linq;
using Sketchables.Design.Markup;
using Sketchables.Design.Markup.Converters;
using Xunit;

namespace Sketchables.Design.Tests
{
    public class MarkupRulesTests
    {
        [Fact]
        public void ParseMarkup_GivesOneItemPerNonBlankLineInOrder()
        {
            // The input mixes CRLF, LF, an empty line, a spaces-only line and a trailing newline;
            // only the three named lines survive, in order.
            var items = SketchItem.ParseMarkup("Home\r\n\r\n  \nProducts\r\nContact\n");

            Assert.Equal(new[] { "Home", "Products", "Contact" }, items.Select(i => i.ContentMarkup));
        }

        [Fact]
        public void Value_ReadsLeadingDirectivesAndTrimsTheContent()
        {
            // Leading spaces are trimmed before marks are read, and the '-' and '*' inside the
            // content stay because only leading marks count.
            var both = new SketchItem { Value = "  -*  Item - 1 * " };
            var plain = new SketchItem { Value = "Item 2" };

            Assert.True(both.IsDisabled());
            Assert.True(both.IsSelected());
            Assert.Equal("Item - 1 *", both.ContentMarkup);
            Assert.False(plain.IsDisabled());
            Assert.False(plain.IsSelected());
            Assert.Equal("Item 2", plain.ContentMarkup);
        }

        [Fact]
        public void AddedDirective_ShowsInValueBeforeTheContent_AndReadsBack()
        {
            var item = new SketchItem { Value = "Home" };
            // Added directives go after any parsed ones, in call order, so the getter gives
            // "-*Home".
            item.AddAttributeDirective(new Directive("-"));
            item.AddAttributeDirective(new Directive("*"));

            Assert.Equal("-*Home", item.Value);
            Assert.True(item.IsSelected());
            // Parsing the written line back gives one item with the same marks and content.
            var readBack = SketchItem.ParseMarkup(item.Value + "\n").Single();
            Assert.True(readBack.IsDisabled());
            Assert.Equal("Home", readBack.ContentMarkup);
        }

        [Fact]
        public void ItemInfo_MatchesALineByItsContent_IgnoringCaseSpacesAndDirectives()
        {
            // The test expects the padded, capitalised identifier to match "-*products" and not
            // the shorter "Product".
            var info = new NamedItemInfo(" Products ");

            Assert.True(info.Matches(new SketchItem { Value = "-*products" }));
            Assert.False(info.Matches(new SketchItem { Value = "Product" }));
        }

        /// <summary>
        /// Gives ItemInfo a fixed identifier so that its matching can be tested directly.
        /// </summary>
        private class NamedItemInfo : ItemInfo
        {
            private readonly string identifier;

            public NamedItemInfo(string identifier)
            {
                this.identifier = identifier;
            }

            protected override string Identifier
            {
                get { return identifier; }
            }
        }
    }
}
