/*
 * XAML markup extension that supplies all values of an enum type, for example as a list's items.
 * The constructor checks the type once, and ProvideValue lists its values.
 */
using System;
using System.Windows.Markup;

using Ixdalin.Dralevo.Common.Exceptions;

namespace Ixdalin.Dralevo.ProjectAssistantImporter.Ui.MarkupExtensions
{
    public class EnumBindingSourceExtension : MarkupExtension
    {
        #region fields

        private readonly Type enumType;

        #endregion

        #region constructors

        public EnumBindingSourceExtension(Type value)
        {
            ArgumentNullHelper.ThrowIfNull(value, nameof(value));

            // Unwraps Nullable, so a nullable enum type lists the values of its underlying enum; a
            // non-enum type throws.
            Type enumType = Nullable.GetUnderlyingType(value) ?? value;
            if (!enumType.IsEnum)
            {
                throw new ArgumentException("Given type has to be an enum");
            }

            this.enumType = enumType;
        }

        #endregion

        #region public methods

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Builds a new array on each call, ordered by the members' numeric values.
            return Enum.GetValues(this.enumType);
        }

        #endregion
    }
}
