#region ReSharper / StyleCop Directives
// @formatter:off
// @formatter:wrap_chained_binary_expressions chop_always
// @formatter:wrap_chained_method_calls chop_if_long
// @formatter:attribute_style separate
// @formatter:max_line_length 512
// @formatter:wrap_before_first_type_parameter_constraint true
// @formatter:wrap_before_declaration_rpar true
// @formatter:keep_existing_linebreaks true
// @formatter:wrap_after_declaration_lpar true
// @formatter:csharp_wrap_after_expression_lbrace true
// @formatter:wrap_array_initializer_style wrap_if_long_else_chop
// @formatter:space_within_parameter_list_parentheses true
// @formatter:space_within_single_line_array_initializer_braces true
// @formatter:keep_existing_embedded_block_arrangement true
// @formatter:indent_case_from_switch true
// @formatter:space_within_empty_array_initializer_braces true
// @formatter:csharp_empty_block_style together_same_line
// @formatter:spacing_before_comma false
// @formatter:spacing_inside_single_line_empty_parentheses false
// @formatter:spacing_before_type_parameter_angle false
// @formatter:spacing_after_comma true
// @formatter:blank_lines_between_using_groups 1
// @formatter:csharp_new_line_before_catch false
// @formatter:csharp_new_line_before_finally false
// @formatter:csharp_new_line_before_while false
// @formatter:csharp_method_call_parentheses_space_between_empty_parentheses false
// @formatter:csharp_method_call_parentheses_space_after_opening_parenthesis false
// @formatter:csharp_method_call_parentheses_space_before_closing_parenthesis false
// @formatter:csharp_method_call_parentheses_space_inside false
// @formatter:csharp_new_line_before_multiline_accessors false
// @formatter:csharp_method_declaration_parentheses_space_after_opening_parenthesis false
// @formatter:csharp_method_declaration_parentheses_space_before_closing_parenthesis false
// @formatter:csharp_method_declaration_parentheses_space_between_empty_parentheses false
// @formatter:csharp_method_declaration_parentheses_space_inside false
// @formatter:csharp_empty_block_style multiline
// @formatter:spacing_after_closing_angle_from_type_parameter_list_before_claused_base_list false
// @formatter:spacing_inside_single_line_empty_braces false
// @formatter:csharp_new_line_between_query_expression_clauses true
// @formatter:space_before_single_line_array_initializer_left_brace false
// @formatter:variable_indent_shift 1
// @formatter:blank_lines_around_field 0

// @formatter:off
#pragma warning disable 1591, 0219, 168
#endregion
using Lorrivik.Logging.Core;
namespace Lorrivik.Logging.Loggers.Mobile.Events
{
    /// <summary>
    /// Occurs when the user clicks a deep link.<br/>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public record DeepLinkClicked : TrackBase, global::System.IEquatable<DeepLinkClicked>
    {
        /// <summary>
        /// Uses DeepLinkClicked as the equality contract. Record equality compares contracts, so a
        /// DeepLinkOpened with the same Provider and Url and the same base state still does not
        /// match it.
        /// </summary>
        protected override global::System.Type EqualityContract
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)][global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]get{return typeof(DeepLinkClicked);}
        }
        
        /// <summary>
        /// Literal name that separates this event from DeepLinkOpened, which has the same members.
        /// It is not taken from the type name.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        protected override string EventName
        {
            get
            {
                return "DeepLinkClicked";
            }
        }


        /// <summary>
        /// Backing store for Provider. It is null until set, and Equals, GetHashCode and the copy
        /// constructor read it directly.
        /// </summary>
        private string provider;
        /// <summary>
        /// Mutable pass-through property. Setting it changes this record's equality and hash code,
        /// so avoid mutating an instance held in a hash-based collection.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        public string Provider
        {
            get
            {
                return provider;
            }
            
            set
            {
                provider = value;
            }
        }


        /// <summary>
        /// Backing store for Url. It follows provider in every ordered operation.
        /// </summary>
        private string url;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        public string Url
        {
            get
            {
                return url;
            }
            
            set
            {
                url = value;
            }
        }

        /// <summary>
        /// Yields Provider then Url as name and getter pairs. The lambdas capture this instance and
        /// read the property each time they run.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        protected override global::System.Collections.Generic.IEnumerable<(string, global::System.Func<object?>)> EventPropertyGetters()
        {
            yield return ("Provider", () => Provider);
            yield return ("Url", () => Url);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Example: with base PrintMembers false, Provider "p" and Url "u", this returns
            // "DeepLinkClicked { Provider = p, Url = u }".
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("DeepLinkClicked");
            stringBuilder.Append(" { ");
            // This type's PrintMembers always returns true, so the trailing space is always
            // written.
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            // The comma appears only if the base wrote members first, which keeps the text from
            // beginning with a separator.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("Provider = ");
            // A null Provider appends nothing through the object overload, so it prints as an
            // empty value.
            builder.Append((object)Provider);
            builder.Append(", Url = ");
            builder.Append((object)Url);
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hash equals (base times -1521134295 plus provider hash) times -1521134295 plus url
            // hash. With base 0, a provider hash of 0 and a url hash of 1, the result is 1;
            // swapping the two field hashes gives -1521134295.
            return ((base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(provider)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(url));
        }

        
        /// <inheritdoc />
        public virtual bool Equals(DeepLinkClicked other)
        {
            // Compares provider and url only after reference identity fails and base.Equals
            // succeeds. The default comparer makes null equal to null.
            return ((object)this == (object)other || (base.Equals((TrackBase?)other) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(provider, other.provider) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(url, other.url)));
        }
        
        /// <summary>
        /// Copy constructor used by with-expressions. Both string references are copied after the
        /// base copy runs.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        protected DeepLinkClicked(DeepLinkClicked original) : base(original)
        {
            provider = original.provider;
            url = original.url;
        }
        
        /// <summary>
        /// Provider and Url start as null. The caller sets them afterwards.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        public DeepLinkClicked() : base()
        {
        }
    }
}
#pragma warning restore 1591, 0219, 168
