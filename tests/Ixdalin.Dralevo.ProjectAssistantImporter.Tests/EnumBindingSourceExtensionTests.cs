/*
 * Checks that the markup extension yields an enum's values in declared order, both for the enum
 * and for its nullable form, and that a non-enum type is refused.
 */
namespace Ixdalin.Dralevo.ProjectAssistantImporter.Tests;

using System;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;
using Ixdalin.Dralevo.ProjectAssistantImporter.Ui.MarkupExtensions;
using Xunit;

public class EnumBindingSourceExtensionTests
{
    [Fact]
    public void ProvidesTheValuesOfAnEnumOrNullableEnumAndRefusesOtherTypes()
    {
        var expected = new[] { ImportAction.Add, ImportAction.Update, ImportAction.Skip };
        // A null service provider is passed, so the values must come from the type alone.
        Assert.Equal(expected, new EnumBindingSourceExtension(typeof(ImportAction)).ProvideValue(null));
        Assert.Equal(expected, new EnumBindingSourceExtension(typeof(ImportAction?)).ProvideValue(null));
        // The lambda only constructs the extension, so the type check happens in the constructor.
        Assert.Throws<ArgumentException>(() => new EnumBindingSourceExtension(typeof(string)));
    }
}
