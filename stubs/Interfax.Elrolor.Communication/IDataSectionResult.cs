namespace Interfax.Elrolor.Communication { public interface IDataSectionResult { } }
