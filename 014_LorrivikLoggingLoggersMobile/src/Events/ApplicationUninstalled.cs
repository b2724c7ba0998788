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
    /// Occurs when the application is uninstalled.<br/>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public record ApplicationUninstalled : TrackBase, global::System.IEquatable<ApplicationUninstalled>
    {
        /// <summary>
        /// Returns ApplicationUninstalled as the equality contract. Record equality compares it, so
        /// this type is kept apart from other TrackBase records that share all base values,
        /// including ApplicationCrashed, which likewise adds no fields.
        /// </summary>
        protected override global::System.Type EqualityContract
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)][global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]get{return typeof(ApplicationUninstalled);}
        }
        
        /// <summary>
        /// Hard-coded event name. A type rename will not update it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        protected override string EventName
        {
            get
            {
                return "ApplicationUninstalled";
            }
        }

        /// <summary>
        /// This record has no properties of its own, so the iterator yields nothing and any caller
        /// enumerating it sees an empty sequence.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        protected override global::System.Collections.Generic.IEnumerable<(string, global::System.Func<object?>)> EventPropertyGetters()
        {
            yield break;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Produces the type name, then " { ", then whatever the base prints. If the base
            // writes nothing and returns false, the text is "ApplicationUninstalled { }".
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("ApplicationUninstalled");
            stringBuilder.Append(" { ");
            // The space before "}" is added only when the PrintMembers call reports true, and here
            // that result comes straight from the base.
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
            // Pure delegation. No separator or text of its own is written, so the return value is
            // exactly the base's.
            return base.PrintMembers(builder);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Returns the base hash unchanged because there are no fields to mix in. This matches
            // Equals, which also compares base state only.
            return base.GetHashCode();
        }

        
        /// <inheritdoc />
        public virtual bool Equals(ApplicationUninstalled other)
        {
            // Identical references are equal at once. Any other pair is decided entirely by the
            // TrackBase comparison.
            return ((object)this == (object)other || (base.Equals((TrackBase?)other)));
        }
        
        /// <summary>
        /// Copy constructor for with-expression cloning. It has nothing to copy itself and relies
        /// on the base copy constructor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        protected ApplicationUninstalled(ApplicationUninstalled original) : base(original)
        {
        }
        
        /// <summary>
        /// Default constructor with no setup of its own. All initial values come from the base.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        public ApplicationUninstalled() : base()
        {
        }
    }
}
#pragma warning restore 1591, 0219, 168
