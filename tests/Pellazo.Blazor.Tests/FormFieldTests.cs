/*
 * Renders the form field components inside a Radzen template form bound to a small model, then
 * checks their caption shell, icons, enum options and required validation. RenderForm hosts any
 * field that a builder callback writes, so each test only describes the field's attributes. The
 * theory runs every field type through the same minimal set of attributes.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Blazor.Components.Radzen.FormFields;
using Pellazo.Blazor.Models.Authentication;
using Pellazo.Common.Resources;
using Radzen.Blazor;

namespace Pellazo.Blazor.Tests;

public class FormFieldTests : BlazorTestContext
{
    /// <summary>
    /// Role starts as Moderator so that the dropdown test can check which label is selected.
    /// </summary>
    private sealed class Person
    {
        public string? Name { get; set; }

        public Role Role { get; set; } = Role.Moderator;
    }

    /// <summary>
    /// The form is bound to the given person, and its ChildContent ignores the form context and
    /// hands the builder to the callback that writes the field.
    /// </summary>
    private IRenderedComponent<RadzenTemplateForm<Person>> RenderForm(Person person, Action<RenderTreeBuilder> field) =>
        Render<RadzenTemplateForm<Person>>(p => p
            .Add(f => f.Data, person)
            .Add(f => f.ChildContent, _ => builder => field(builder)));

    [Fact]
    public void RequiredTextBox_ShowsFloatingCaptionAndItsValidatorTextWhenSubmittedEmpty()
    {
        var person = new Person();
        var cut = RenderForm(person, b =>
        {
            // The numbers passed to the builder are render tree sequence numbers and have to rise
            // within the block.
            b.OpenComponent<RzTextBoxFormField>(0);
            b.AddAttribute(1, "Name", "Name");
            b.AddAttribute(2, "Text", "Full name");
            b.AddAttribute(3, "Required", true);
            b.AddAttribute(4, "StartIcon", "person");
            b.AddAttribute(5, "Value", person.Name);
            // ValueChanged writes back to the model, and ValueExpression points at the property so
            // that validation can identify the field.
            b.AddAttribute(6, "ValueChanged", EventCallback.Factory.Create<string>(this, v => person.Name = v));
            b.AddAttribute(7, "ValueExpression", (Expression<Func<string?>>)(() => person.Name));
            b.CloseComponent();
        });

        Assert.Contains("rz-floating-label", cut.Find(".rz-form-field").ClassName);
        Assert.Contains("Full name", cut.Find(".rz-form-field-label").TextContent);
        Assert.Contains("person", cut.Find(".rz-form-field-start").TextContent);
        // The required message is formatted with the caption text, not with the field name.
        string required = string.Format(Localization.FieldRequiredMessage0, "Full name");
        // No message is shown before submission, which shows that validation runs only on submit.
        Assert.DoesNotContain(required, cut.Markup);

        cut.Find("form").Submit();

        Assert.Contains(required, cut.Markup);
    }

    [Fact]
    public void DropDown_ListsTheMembersOfItsEnumType()
    {
        var person = new Person();
        var cut = RenderForm(person, b =>
        {
            b.OpenComponent<RzDropDownFormField<Role>>(0);
            b.AddAttribute(1, "Name", "Role");
            b.AddAttribute(2, "Text", "Role");
            b.AddAttribute(3, "EnumType", typeof(Role));
            b.AddAttribute(4, "Value", person.Role);
            b.AddAttribute(5, "ValueExpression", (Expression<Func<Role>>)(() => person.Role));
            b.CloseComponent();
        });

        // The items are compared as an ordered sequence, so they have to follow the member order
        // of Role.
        Assert.Equal(["User", "Moderator", "Administrator"], cut.FindAll(".rz-dropdown-item").Select(i => i.TextContent.Trim()));
        Assert.Equal("Moderator", cut.Find(".rz-dropdown-label").TextContent.Trim());
    }

    /// <summary>
    /// The thirteen field types each get only Name, Text and EndIcon, with no value binding, so
    /// each must render without one.
    /// </summary>
    [Theory]
    [InlineData(typeof(RzAutoCompleteFormField))]
    [InlineData(typeof(RzCheckBoxListFormField<int>))]
    [InlineData(typeof(RzColorPickerFormField))]
    [InlineData(typeof(RzDatePickerFormField<DateTime?>))]
    [InlineData(typeof(RzDropDownFormField<string>))]
    [InlineData(typeof(RzNumericFormField<int>))]
    [InlineData(typeof(RzPasswordFormField))]
    [InlineData(typeof(RzRadioButtonListFormField<int>))]
    [InlineData(typeof(RzSliderFormField<int>))]
    [InlineData(typeof(RzSwitchFormField))]
    [InlineData(typeof(RzTextAreaFormField))]
    [InlineData(typeof(RzTextBoxFormField))]
    [InlineData(typeof(RzTimeSpanPickerFormField<TimeSpan?>))]
    public void EveryFormField_RendersItsInputInsideTheCaptionedShell(Type fieldType)
    {
        var cut = RenderForm(new Person(), b =>
        {
            b.OpenComponent(0, fieldType);
            b.AddAttribute(1, "Name", "Field");
            b.AddAttribute(2, "Text", "Caption");
            b.AddAttribute(3, "EndIcon", "info");
            b.CloseComponent();
        });

        Assert.Contains("Caption", cut.Find(".rz-form-field-label").TextContent);
        Assert.Contains("info", cut.Find(".rz-form-field-end").TextContent);
        // The content area must contain at least one element, which shows that the field rendered
        // its input.
        Assert.NotEmpty(cut.Find(".rz-form-field-content").Children);
    }
}
