/*
 * Parses sketch markup into items that keep their leading directive marks apart from their content
 * text. ParseMarkup makes one item per non-blank line by assigning Value, whose setter does the
 * parsing; the getter writes the marks back in front of the content with no spaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sketchables.Design.Markup
{
	/// <summary>
	/// One item of a sketch markup text: a non-blank line, its directives followed by its content.
	/// </summary>
	public class SketchItem
	{
		private readonly List<Directive> directives = new List<Directive>();

		public string ContentMarkup { get; private set; }

		public string Value
		{
			get { return string.Concat(directives.Select(d => d.Symbol)) + ContentMarkup; }
			set
			{
				// Clearing first makes a second assignment replace the earlier directives instead
				// of adding to them.
				directives.Clear();
				string line = value.Trim();
				// Marks are taken one character at a time and repeats are kept, so "--Home" stores
				// two Disabled directives and reads back as "--Home".
				while (line.StartsWith(Directive.Disabled, StringComparison.Ordinal) || line.StartsWith(Directive.Selected, StringComparison.Ordinal))
				{
					AddAttributeDirective(new Directive(line.Substring(0, 1)));
					line = line.Substring(1);
				}
				ContentMarkup = line.Trim();
			}
		}

		public static List<SketchItem> ParseMarkup(string markup)
		{
			// The '\r' of a CRLF line is removed by the Value setter's Trim.
			return markup.Split('\n')
				.Where(line => !string.IsNullOrWhiteSpace(line))
				.Select(line => new SketchItem { Value = line })
				.ToList();
		}

		public void AddAttributeDirective(Directive directive)
		{
			directives.Add(directive);
		}

		public bool IsSelected()
		{
			return HasDirective(Directive.Selected);
		}

		public bool IsDisabled()
		{
			return HasDirective(Directive.Disabled);
		}

		private bool HasDirective(string symbol)
		{
			return directives.Any(d => d.Symbol == symbol);
		}
	}
}
