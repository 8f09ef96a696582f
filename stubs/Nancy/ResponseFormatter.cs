// Stand-in for Nancy: the module's Response helper (AsJson, AsText, AsFile, AsImage).
using Nancy.Responses;

namespace Nancy
{
    public interface IResponseFormatter
    {
        NancyContext Context { get; }

        string RootPath { get; }
    }

    public class DefaultResponseFormatter : IResponseFormatter
    {
        private readonly INancyModule _module;

        public DefaultResponseFormatter(INancyModule module)
        {
            _module = module;
        }

        public NancyContext Context => _module.Context;

        public string RootPath => GenericFileResponse.RootPath;
    }

    public static class FormatterExtensions
    {
        public static Response AsJson<TModel>(this IResponseFormatter formatter, TModel model, HttpStatusCode statusCode = HttpStatusCode.OK)
        {
            return new JsonResponse(model, statusCode);
        }

        public static Response AsText(this IResponseFormatter formatter, string contents, string contentType)
        {
            return new TextResponse(contents, contentType);
        }

        public static Response AsText(this IResponseFormatter formatter, string contents)
        {
            return new TextResponse(contents, "text/plain");
        }

        public static Response AsFile(this IResponseFormatter formatter, string applicationRelativeFilePath)
        {
            return new GenericFileResponse(applicationRelativeFilePath);
        }

        public static Response AsImage(this IResponseFormatter formatter, string applicationRelativeFilePath)
        {
            return new GenericFileResponse(applicationRelativeFilePath);
        }
    }
}
