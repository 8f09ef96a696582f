using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Concurrent;

namespace Evritro.Net.Http
{
	/// <summary>
	/// Holds how one expression operator shapes its expansion: the text before the first value, the
	/// text between later values, whether values get a name prefix, and whether reserved characters
	/// stay unencoded. Instances are shared and never changed after setup.
	/// </summary>
	internal class OperatorConfiguration
	{
		/// <summary>
		/// Keyed by the operator character captured from the template. With "?" the leader is "?",
		/// the separator is "&amp;" and values are named, so {?x,y} becomes "?x=1&amp;y=2". With
		/// "/" both are "/", so {/a,b} becomes "/1/2". "+" and "#" keep reserved characters such as
		/// "/" unescaped.
		/// </summary>
		private static readonly Dictionary<string, OperatorConfiguration> Operators = new Dictionary<string, OperatorConfiguration>()
		{ 
			{ "+", new OperatorConfiguration("", ",") { AllowReserved = true } }, 
			{ ".", new OperatorConfiguration(".") }, 
			{ "/", new OperatorConfiguration("/") }, 
			{ ";", new OperatorConfiguration(";") { Named = true } }, 
			{ "?", new OperatorConfiguration( "?", "&" ) { Named = true, WhenEmpty = "=" } }, 
			{ "&", new OperatorConfiguration("&") { Named = true, WhenEmpty = "=" } }, 
			{ "#", new OperatorConfiguration("#", ",") { AllowReserved = true } }
		};

		/// <summary>
		/// Used for a plain {var} with no operator: there is no leader and values are comma
		/// separated, so {a,b} becomes "1,2".
		/// </summary>
		private static readonly OperatorConfiguration DefaultOperator = new OperatorConfiguration("", ",");

		/// <summary>
		/// Uses the same text as both the leader and the separator.
		/// </summary>
		public OperatorConfiguration(string separator)
			: this(separator, separator)
		{

		}


		public string Leader { get; private set; } = "";

		public string Seperator { get; private set; } = ",";
        /// <summary>
        /// What follows a named variable whose value is empty or whitespace. The query forms use
        /// "=", so {?x} with "" gives "?x=". ";" uses nothing, giving ";x".
        /// </summary>
        public string WhenEmpty { get; private set; } = "";
        public bool Named { get; private set; }
        public bool AllowReserved { get; private set; }

        public OperatorConfiguration(string leader, string separator)
        {
            this.Leader = leader;
            this.Seperator = separator;
        }

		public static OperatorConfiguration GetOperatorConfiguration(string op)
		{
			// An empty or unknown operator falls back to the default; the template regex only
			// captures an empty string or one of the listed characters.
			return Operators.ContainsKey(op) ? Operators[op] : DefaultOperator;
		}
    }

	/// <summary>
	/// http://tools.ietf.org/html/rfc6570
	/// </summary>
	public class UriTemplate
	{
        /// <summary>
        /// Pieces of the regex that each expression body must match: an optional operator, then a
        /// comma list of names, each optionally followed by "*" or by ":" and digits.
        /// </summary>
        const string varname = "[a-zA-Z0-9_.%]*";
        const string op = "(?<op>[+#./;?&]?)";
        /// <summary>
        /// lvar captures each name, but only the whole list in var is read; the list is split into
        /// names later, on commas.
        /// </summary>
        const string var = "(?<var>(?:(?<lvar>" + varname + @")(?:[*]|:[0-9]+)?,?)*)";



		/// <summary>
		/// Shared by the static Resolve overloads, so each distinct template string is parsed only
		/// once; the key is the exact template text.
		/// </summary>
		private static readonly ConcurrentDictionary<string, UriTemplate> UriTemplateCache = new ConcurrentDictionary<string, UriTemplate>();

		/// <summary>
		/// Create a new UriTemplate using the string template supplied
		/// </summary>
		/// <param name="template">A string uri template per  http://tools.ietf.org/html/rfc6570</param>
		public  UriTemplate(string template)
		{
			this.Template = template;
			// Parsing happens here, so a malformed template throws from the constructor rather
			// than at Resolve. The iterator in GetTokens runs only when ToArray enumerates it.
			this.Variables =
				GetTokens(Template)
					.Select(token =>
					{
					    // GetTokens yields "{" + body + "}" with no braces in the body, so this
					    // strips exactly the outer pair.
					    string variableList = token.TrimStart('{').TrimEnd('}');
						var tokenSpec = new Regex("^" + op + var + "$");

						var match = tokenSpec.Match(variableList);
						if (!match.Success)
						{
							throw new ArgumentException(
								"Malformed URI template: varspec value '" + token +
								"' is invalid.", nameof(template));
						}
						// The full braced token is kept so Resolve can find and replace it in the
						// template text. An empty list such as "{+}" passes this regex and is
						// rejected later by the segment constructor.
						return new UriTemplateVariable(token, match.Groups["op"].Value, match.Groups["var"].Value);
					})
					.ToArray();
		}

		/// <summary>
		/// The uri template text used to construct this template
		/// </summary>
		public string Template { get; private set; }

		/// <summary>
		/// Template tokens
		/// </summary>
		internal UriTemplateVariable[] Variables { get; private set; }

		/// <summary>
		/// The alternatives, in order, are: doubled braces, a brace-delimited body with no inner
		/// braces, a run of literal text, or a lone leftover brace. Spaces inside the pattern are
		/// ignored because of IgnorePatternWhitespace.
		/// </summary>
		const string TokenRule = @"(  (?<escape> (\{\{) | (\}\}) ) " +
			"|  ( \\{      (?<varspec> [^\\{\\}]*)  \\} ) " +
			"|  (?<literal> [^\\{\\}]+) " +
			"|  (?<unbalanced> [\\{\\}]))";


		/// <summary>
		/// Splits the valid text from the valid {} tokens
		/// </summary>
		/// <exception cref="ArgumentException">Throws an argument exception if any token is malformed</exception>
		private static IEnumerable<string> GetTokens(string template)
		{
			var tokenSpec = new Regex(
				TokenRule,
				RegexOptions.ExplicitCapture |
				RegexOptions.IgnorePatternWhitespace);

			// Group "0" is the whole match. With ExplicitCapture, the remaining names are only
			// escape, varspec, literal and unbalanced.
			var groupNames =
				tokenSpec.GetGroupNames()
					.Where(groupName => groupName != "0")
					.ToArray();

			foreach (Match match in tokenSpec.Matches(template))
			{
				var groups =
					from n in groupNames
					where match.Groups[n].Success
					select new { n, @group = match.Groups[n] };

				// Literal and escape groups fall through the switch and yield nothing, so only
				// expressions become tokens.
				foreach (var gp in groups)
				{
					switch (gp.n)
					{
						case "varspec":
							// The expression "{}" matches varspec with an empty value, so it is
							// caught here, as is "{ }". Reported positions are one-based.
							if (string.IsNullOrWhiteSpace(gp.group.Value))
							{
								throw new ArgumentException(
									string.Format(
										"Malformed URI template: varspec at " +
										"position {0} is empty.",
										match.Index + 1), nameof(template));
							}
							// Only name characters, operators and modifiers may appear; for
							// example, "{a b}" fails here because of the space.
							if (!Regex.IsMatch(gp.group.Value, @"^[a-zA-Z0-9_%+#.,/;?&:*]*$"))
							{
								throw new ArgumentException(
									string.Format(
										"Malformed URI template: varspec value '{{{0}}}' is invalid.",
										gp.group.Value), nameof(template));
							}
							yield return "{" + gp.group.Value + "}";

							break;
						case "unbalanced":
							// A lone "{" means its closing brace is missing. For "{{a}", the "{{"
							// is read as an escape and "a" as a literal. The final "}" is then
							// reported as missing an opening bracket at position 4.
							string unbalancedToken = gp.group.Value[0] == '{'
								? "closing"
								: "opening";
							throw new ArgumentException(
								string.Format(
									"Malformed URI template: Missing {0} bracket at position {1}.",
									unbalancedToken,
									match.Index + 1), nameof(template));
					}
				}

			}
		}

        /// <summary>
        /// Using the values in the dictionary resolve the template
        /// as per http://tools.ietf.org/html/rfc6570#section-3
        /// </summary>
        /// <param name="parameters">values for the template variables</param>
        /// <returns>The resolved URI with all {} values populated</returns>
        public string Resolve(IDictionary<string, object> parameters)
		{
			string resolvedUrl = Template;
            
			foreach (var tmpl in Variables)
			{
				// Expansions always percent-encode braces, so a later Replace cannot match text
				// produced by an earlier one. Replace substitutes every copy, so a token repeated
				// in the template is fully handled on its first pass.
				resolvedUrl = resolvedUrl.Replace(tmpl.VarSpec, tmpl.Resolve(parameters));
			}
			return resolvedUrl;
		}

        public string Resolve(object parameter)
        {
            if (parameter == null)
                throw new ArgumentNullException(nameof(parameter));

            var parameterType = parameter.GetType();
            // Builds the name-to-value map from public, non-static, non-indexed readable
            // properties, listing those declared on the runtime type before inherited ones.
            // ToDictionary throws ArgumentException if two of them share a name.
            var dictionary = parameterType
                .GetRuntimeProperties()
                .OrderBy(p => (p.DeclaringType == parameterType) ? 0 : 1)
                .Where(property => property.GetMethod != null && property.GetMethod.IsPublic && !property.GetMethod.IsStatic && property.GetIndexParameters().Length == 0)
                .Select(property => new KeyValuePair<string, object>(property.Name, property.GetValue(parameter)))
                .ToArray()
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            return Resolve(dictionary);
        }



        private static UriTemplate GetUriTemplate(string template)
		{
			// A template that fails to parse throws here and is not stored, so the next call
			// parses it again.
			return UriTemplateCache.GetOrAdd(template, key => new UriTemplate(key));
		}

		/// <summary>
		/// Using the values in the dictionary resolve the template
		/// as per http://tools.ietf.org/html/rfc6570#section-3
		/// </summary>
		/// <param name="template">The uri template to resolve with the parameters</param>
		/// <param name="parameters">values for the template variables</param>
		/// <returns>The resolved URI with all {} values populated</returns>
		public static string Resolve(string template, IDictionary<string, object> parameters)
		{
			UriTemplate tmpl = GetUriTemplate(template);

			return tmpl == null ? null : tmpl.Resolve(parameters);
		}

        /// <summary>
        /// Using the values in the dictionary resolve the template
        /// as per http://tools.ietf.org/html/rfc6570#section-3
        /// </summary>
        /// <param name="template">The uri template to resolve with the parameter object</param>
        /// <param name="parameter">object that contains the properties to use as parameters</param>
        /// <returns>The resolved URI with all {} values populated</returns>
        public static string Resolve(string template, object parameter)
        {
            UriTemplate tmpl = GetUriTemplate(template);

            return tmpl == null ? null : tmpl.Resolve(parameter);
        }
    }

    /// <summary>
    /// Represents a token in a URI Template as defined in http://tools.ietf.org/html/rfc6570#section-2.1
    /// </summary>
    internal class UriTemplateVariable
    {
        /// <summary>
        /// Create a new token from the spec found in the uri
        /// </summary>
        /// <param name="varSpec">The entire specification found between the {}</param>
        /// <param name="op">The operator for the values</param>
        /// <param name="variable">The variable list for the token</param>
        /// <exception cref="ArgumentException">Throws an argument exception if the parameter is malformed</exception>
        public UriTemplateVariable(string varSpec, string op, string variable)
		{
            // varSpec is the whole braced token exactly as it appears in the template.
            if (string.IsNullOrWhiteSpace(varSpec))
                throw new ArgumentException("Malformed URI template varSpec: empty", nameof(varSpec));

            if (varSpec == "{}")
                throw new ArgumentException("Malformed URI template varSpec: empty", nameof(varSpec));

            this.VarSpec = varSpec;
			this.Operator = op;

			// Each comma-separated entry becomes one segment. An empty entry, such as the one in
			// "{a,,b}", makes the segment constructor throw.
			this.Segments =
				variable.Split(',')
				.Select(v => new UriTemplateVariableSegment(v))
				.ToArray();
		}

        /// <summary>
        /// The entire specification found between the {}
        /// </summary>
        public string VarSpec { get; set; }

        /// <summary>
        /// The operator for the values
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// The segment specification
        /// </summary>
        internal UriTemplateVariableSegment[] Segments { get; set; }

        /// <summary>
        /// The resolved values of the Url Template segment using the parameters
        /// </summary>
        public string Resolve(IDictionary<string, object> parameters)
		{
			var operatorConfiguration = OperatorConfiguration.GetOperatorConfiguration(this.Operator);

			var sb = new StringBuilder();

            // Segments that resolve to null add nothing, not even a separator; this covers
            // missing, null or empty values. With "?", x=1, y missing and z=3 give "?x=1&z=3". If
            // every segment is skipped, the result is "" and the token vanishes from the URI.
            foreach (var seg in Segments)
			{
				string resolved = seg.Resolve(operatorConfiguration, parameters);
				if (resolved != null)
				{
					sb.Append(sb.Length > 0 ? operatorConfiguration.Seperator : operatorConfiguration.Leader);
					sb.Append(resolved);
				}
			}
			return sb.ToString();
		}

        public override string ToString()
		{
			// Rebuilds the expression text from its parts, for example "{?list*,name:3}".
			return string.Format("{{{0}{1}}}", Operator, string.Join(",", Segments.Select(v => v.ToString()).ToArray()));
		}
    }



    /// <summary>
    /// Represents a variable segment in a URI Template as defined in http://tools.ietf.org/html/rfc6570#section-2.1
    /// </summary>
    internal class UriTemplateVariableSegment
    {
        /// <summary>
        /// These characters are left unencoded only when the operator allows reserved expansion,
        /// which is "+" or "#".
        /// </summary>
        const string UriReservedSymbols = @":/?#[]@!$&'()*+,;=";

        /// <summary>
        /// These are kept as they are in every expansion, along with ASCII letters and digits.
        /// </summary>
        const string UriUnreservedSymbols = @"-._~";

        /// <summary>
        /// Create a new variable segment from the spec found in the url template
        /// </summary>
        /// <exception cref="ArgumentException">Throws if spec is malformed</exception>
        public UriTemplateVariableSegment(string varSpec)
		{
			if (string.IsNullOrWhiteSpace(varSpec))
				throw new ArgumentException("Malformed URI template variable: empty", nameof(varSpec));

			// The prefix digits may be empty in this regex, but the template regex requires at
			// least one digit after ":".
			var varspec = new Regex("^(?<varname>[a-zA-Z0-9_%.]*)((?<explode>[*])|:(?<prefix>[0-9]*))?$");
			var match = varspec.Match(varSpec);
			if (!match.Success)
				throw new ArgumentException("Malformed URI template variable: " + varSpec, nameof(varSpec));

			this.Variable = match.Groups["varname"].Value;
			this.Explode = match.Groups["explode"].Success;
			// MaxLength 0 means no limit, so ":0" truncates nothing. A number too large for Int32
			// makes Convert throw OverflowException.
			this.MaxLength = match.Groups["prefix"].Success ?
				Convert.ToInt32(match.Groups["prefix"].Value) : 0;
		}

        /// <summary>
        /// The variable name
        /// </summary>
        public string Variable { get; set; }

        /// <summary>
        /// Whether a * was in the definition
        /// </summary>
        public bool Explode { get; set; }

        /// <summary>
        /// The maximum length specified
        /// </summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// The fully resolved value of the segment using the provided parameter dictionary
        /// </summary>
        public string Resolve(OperatorConfiguration operatorConfiguration, IDictionary<string, object> parameters)
        {
            // Returning null tells the caller to skip this segment, including its separator.
            if (!parameters.ContainsKey(Variable))
                return null;

            var value = parameters[Variable];
            if (value == null)
                return null;


            // Strings are excluded first so they are not treated as character sequences. Other
            // collections are normalised here. An int[] is not IEnumerable<object> because int is
            // a value type, so it becomes a List<object>. A Dictionary<string,int> becomes a
            // Dictionary<string,object> whose keys come from ToString.
            if (!(value is string) && !(value is IDictionary<string, object>) && !(value is IEnumerable<object>))
            {
                var nonGenericDict = value as System.Collections.IDictionary;
                var nonGenericList = value as System.Collections.IEnumerable;
                if (nonGenericDict != null)
                    value = nonGenericDict.Keys.Cast<object>().ToDictionary(k => k.ToString(), k => nonGenericDict[k]);
                else if (nonGenericList != null)
                    value = nonGenericList.Cast<object>().ToList();
            }

            // A dictionary does not match here because KeyValuePair is a value type, so
            // dictionaries reach the next check instead.
            var valueList = value as IEnumerable<object>;
            if (valueList != null)
                return ResolveList(operatorConfiguration, valueList);

            var valuesDict = value as IDictionary<string, object>;
            if (valuesDict != null)
                return ResovleDictionary(operatorConfiguration, valuesDict);

            return ResolveValue(operatorConfiguration, value);
        }

        private string ResolveValue(OperatorConfiguration operatorConfiguration, object value)
        {
            var strValue = value.ToString();

            // Named operators put the name and "=" before the value, or the name and the
            // operator's empty form. With ";", the value "red" gives "color=red", and "" gives
            // just "color".
            if (operatorConfiguration.Named)
            {
                return AppendName(operatorConfiguration, string.IsNullOrWhiteSpace(strValue)) +
                       AppendValue(strValue, MaxLength, operatorConfiguration.AllowReserved);
            }

            return AppendValue(strValue, MaxLength, operatorConfiguration.AllowReserved);
        }

        private string ResolveList(OperatorConfiguration operatorConfiguration, IEnumerable<object> values)
        {
            // An empty list is treated like an undefined variable and skipped.
            if (!values.Any())
                return null;

            if (MaxLength > 0)
                throw new ArgumentException("Malformed URI template variable: max-length can't be applied to list");

            // An unexploded named list carries the name once, so {?list} with [a,b] gives
            // "list=a,b". An exploded named list repeats the name for each item, in AppendList.
            if (operatorConfiguration.Named && !Explode )
                return AppendName(operatorConfiguration, !values.Any()) + AppendList(operatorConfiguration, values);

            return AppendList(operatorConfiguration, values);
        }

        private string ResovleDictionary(OperatorConfiguration operatorConfiguration, IDictionary<string, object> values)
        {
            if (!values.Any())
                return null;
            if ( MaxLength > 0 )
                throw new ArgumentException("Malformed URI template variable: max-length can't be applied to dictionary");


            // Unexploded, {?keys} with {a:1,b:2} gives "keys=a,1,b,2". Exploded, {?keys*} gives
            // "a=1&b=2", because each key becomes its own name.
            if (operatorConfiguration.Named && !Explode)
                return AppendName(operatorConfiguration, !values.Any()) + AppendDictionary(operatorConfiguration, values);

            return AppendDictionary(operatorConfiguration, values);
        }

        private string AppendName(OperatorConfiguration operatorConfiguration, bool isEmpty)
        {
            var value = isEmpty ? operatorConfiguration.WhenEmpty : "=";
            return $"{Variable}{value}";
        }

        private string AppendList(OperatorConfiguration operatorConfiguration, IEnumerable<object> values)
        {
            var values2 = values
                .Select(o =>
                {
                    var result = AppendValue(o, MaxLength, operatorConfiguration.AllowReserved);
                    if (operatorConfiguration.Named && Explode)
                        return $"{ Variable }={result}";
                    return result; })
                .ToArray();
            // Exploded items use the operator's separator, so {/list*} with [a,b] gives "a/b",
            // which becomes "/a/b" once the caller adds the leader. The unexploded {/list} gives
            // "a,b".
            return string.Join((Explode) ? operatorConfiguration.Seperator : ",", values2);
        }


        private string AppendDictionary(OperatorConfiguration operatorConfiguration, IDictionary<string, object> values)
        {
            // Keys and values are both encoded. Values are passed a limit of 0, so they are never
            // truncated.
            var pairs = values.Select(kvp => $"{Encode(kvp.Key, operatorConfiguration.AllowReserved)}{(Explode ? "=" : ",")}{AppendValue(kvp.Value, 0, operatorConfiguration.AllowReserved)}").ToArray();
            return string.Join(Explode ? operatorConfiguration.Seperator : ",", pairs);
        }

        private string AppendValue(object value, int maxLength, bool allowReserved)
        {
            return AppendValue(value.ToString(), maxLength, allowReserved);
        }

        private string AppendValue(string value, int maxLength, bool allowReserved)
        {
            // Truncation counts UTF-16 chars before encoding, so {x:3} with "hello" yields "hel",
            // and the encoded output can be longer than the limit.
            if (maxLength > 0 && maxLength < value.Length)
            {
                value = value.Substring(0, maxLength);
            }
            return Encode(value, allowReserved);
        }

        /// <summary>
        /// http://tools.ietf.org/html/rfc6570#section-1.6
        /// </summary>
        private string Encode(string value, bool allowReserved)
        {
            var result = new StringBuilder();
            for (var i = 0; i < value.Length; i++)
            {
                var c = value[i];
				// Characters outside the kept sets become their UTF-8 bytes, each written as "%"
				// plus two uppercase hex digits. A space becomes "%20" and "é" becomes "%C3%A9". A
				// surrogate pair is encoded together, so one code point produces its four UTF-8
				// bytes.
				if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
					result.Append(c);
				else if (char.IsDigit(c))
					result.Append(c);
				else if (UriUnreservedSymbols.IndexOf(c) != -1)
                    result.Append(c);
                else if (allowReserved && UriReservedSymbols.IndexOf(c) != -1)
                    result.Append(c);
                else
                    result.Append(
                        Encoding.UTF8.GetBytes(char.IsHighSurrogate(c) && i + 1 < value.Length && char.IsLowSurrogate(value[i + 1])
                            ? new[] { c, value[++i] }
                            : new[] { c })
                        .Aggregate("", (agg, val) => agg + "%" + val.ToString("X2")));
            }

            return result.ToString();
        }

        public override string ToString()
        {
            // The parsing regex makes explode and prefix exclusive, so at most one suffix is
            // shown.
            if (Explode)
                return Variable + "*";
            if (this.MaxLength > 0)
                return this.Variable + ":" + this.MaxLength;
            return this.Variable;
        }
    }
}
