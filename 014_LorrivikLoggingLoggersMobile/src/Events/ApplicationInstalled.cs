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
    /// Occurs when the application is installed.<br/>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public record ApplicationInstalled : TrackBase, global::System.IEquatable<ApplicationInstalled>
    {
        /// <summary>
        /// Reports ApplicationInstalled as the equality contract. Record equality compares
        /// contracts, so this record is kept apart from other TrackBase records that happen to
        /// share base values.
        /// </summary>
        protected override global::System.Type EqualityContract
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)][global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]get{return typeof(ApplicationInstalled);}
        }
        
        /// <summary>
        /// Fixed event name literal. It does not follow the class name automatically, so it must be
        /// edited by hand if the event is renamed.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        protected override string EventName
        {
            get
            {
                return "ApplicationInstalled";
            }
        }


        /// <summary>
        /// Backing store for Version. It starts as null because no initializer or constructor
        /// assigns it, and Equals, GetHashCode and the copy constructor read this field directly.
        /// </summary>
        private string version;
        /// <summary>
        /// Plain pass-through property with a public setter, so instances are mutable. Changing it
        /// after the object is stored in a hash-based collection changes its hash code.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        public string Version
        {
            get
            {
                return version;
            }
            
            set
            {
                version = value;
            }
        }


        /// <summary>
        /// Backing store for Build. It is null until set and is handled the same way as version in
        /// equality, hashing and copying.
        /// </summary>
        private string build;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        public string Build
        {
            get
            {
                return build;
            }
            
            set
            {
                build = value;
            }
        }

        /// <summary>
        /// Yields one name and getter pair per own property, in declaration order. The lambdas read
        /// the property when they are invoked, not when the sequence is enumerated, so a later
        /// setter call changes what they return.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        protected override global::System.Collections.Generic.IEnumerable<(string, global::System.Func<object?>)> EventPropertyGetters()
        {
            yield return ("Version", () => Version);
            yield return ("Build", () => Build);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Assembles the record text. With base PrintMembers returning false, Version "1.2" and
            // Build "7", the result is "ApplicationInstalled { Version = 1.2, Build = 7 }".
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("ApplicationInstalled");
            stringBuilder.Append(" { ");
            // This type's PrintMembers always returns true, so a space always precedes the closing
            // brace.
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
            // The comma separator is written only when the base reported that it wrote members,
            // which keeps the output from starting with ", ".
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            // Appending a null through the object overload of StringBuilder.Append adds nothing,
            // so an unset Version prints as "Version = " with an empty value.
            builder.Append("Version = ");
            builder.Append((object)Version);
            builder.Append(", Build = ");
            builder.Append((object)Build);
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Folds each field hash into the running hash by multiplying by -1521134295 and then
            // adding, so field order matters. With base hash 0, a version hash of 0 and a build
            // hash of 1, the result is 1; swapping those two hashes gives -1521134295.
            return ((base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(version)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(build));
        }

        
        /// <inheritdoc />
        public virtual bool Equals(ApplicationInstalled other)
        {
            // Field comparisons run only after reference identity fails and base.Equals returns
            // true, thanks to && short-circuiting. The default string comparer treats two nulls as
            // equal.
            return ((object)this == (object)other || (base.Equals((TrackBase?)other) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(version, other.version) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(build, other.build)));
        }
        
        /// <summary>
        /// Used by with-expression cloning. The base copy constructor runs first, then both string
        /// references are copied; strings are immutable, so the copy shares them without risk.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        protected ApplicationInstalled(ApplicationInstalled original) : base(original)
        {
            version = original.version;
            build = original.build;
        }
        
        /// <summary>
        /// Leaves Version and Build null. Callers are expected to set them through the properties.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        public ApplicationInstalled() : base()
        {
        }
    }
}
#pragma warning restore 1591, 0219, 168
