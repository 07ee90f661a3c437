namespace Elrolor.Busines.Model { public class MarketData { } }
