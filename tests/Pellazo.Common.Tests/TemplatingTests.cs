using Pellazo.Common.Templating;

namespace Pellazo.Common.Tests
{
    public class TemplatingTests
    {
        private enum ObjectType
        {
            Entity,
            Dto
        }

        [Fact]
        public void Render_CSharpTemplate_WritesCode()
        {
            var context = new TemplateRenderContext();
            context.AddEnumTable<ObjectType>(nameof(ObjectType));
            context.AddFunction<ObjectType, string>("GetNamespace", t => "App." + t + "s");
            context.AddFunction("GetColumns", () => new List<string> { "Id", "Name" });
            context.AddFunction("GetIndexes", () => new List<string>());
            context.Symbols["TableName"] = "Customer";
            context.Symbols["Ns"] = "hidden by #set";
            context.Symbols["c"] = "symbol c";

            var template = """
                #set Ns = GetNamespace(ObjectType.Dto)
                #set Dto = "Dto"
                namespace {{ Ns }};

                #region Generated
                  ##if DEBUG
                public class {{TableName}}{{ Dto }}
                {
                #foreach c in GetColumns()
                    public string {{ c }} { get; set; }
                #end
                #if GetIndexes()
                    // has indexes
                #else
                    // no indexes
                #end
                #if TableName
                    // {{ c }} {{ null }}
                #end
                }
                  #endif
                #endregion
                """.ReplaceLineEndings("\r\n");

            var expected = """
                namespace App.Dtos;

                #region Generated
                  #if DEBUG
                public class CustomerDto
                {
                    public string Id { get; set; }
                    public string Name { get; set; }
                    // no indexes
                    // symbol c 
                }
                  #endif
                #endregion
                """.ReplaceLineEndings("\r\n");

            Assert.Equal(expected, new TemplateEngine().Render(template, context));
        }

        [Theory]
        [InlineData("#set A = 1\ntext\n#set B = 2\n", "#set is only allowed")]
        [InlineData("a\n#if A\ntext\n", "#if is not closed by #end (line 2)")]
        [InlineData("a\n\n#foreach x\n#end\n", "(line 3)")]
        [InlineData("#end\n", "(line 1)")]
        [InlineData("a\nb\n{{ Nope }}\n", "Unknown identifier 'Nope' (line 3)")]
        [InlineData("a {{ A \n}}\n", "(line 1)")]
        public void Render_InvalidTemplate_ThrowsWithLine(string template, string messagePart)
        {
            var ex = Assert.Throws<TemplateRuntimeException>(
                () => new TemplateEngine().Render(template, new TemplateRenderContext()));

            Assert.Contains(messagePart, ex.Message);
        }

        [Fact]
        public void Render_IntFunctionWithIntegerLiteral_ConvertsArgument()
        {
            var context = new TemplateRenderContext();
            context.AddFunction<int, string>("Repeat", n => new string('x', n));

            Assert.Equal("[xxx]", new TemplateEngine().Render("[{{ Repeat(3) }}]", context));
        }
    }
}
