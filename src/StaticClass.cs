namespace AssemblyCSharp
{
	public static class StaticClass {
		public static float score;
	}
}
