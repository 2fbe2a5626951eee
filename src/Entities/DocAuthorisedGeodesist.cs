using Welnevel.Model.Core.Infrastructure;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// Autorizovany geodet
	/// </summary>
	public class DocAuthorisedGeodesist : LightDeletableEntity
	{
		/// <summary>
		/// Jmeno geodeta
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Adresa geodeta
		/// </summary>
		public string Address { get; set; }

		/// <summary>
		/// Autorizacny rozsah geodeta
		/// </summary>
		public string AuthorizationScope { get; set; }

		/// <summary>
		/// Overovacie cislo geodeta
		/// </summary>
		public int? OfficialVerificationNumber { get; set; }

		/// <summary>
		/// Okres
		/// </summary>
		public string County { get; set; }

		/// <summary>
		/// Kraj
		/// </summary>
		public string District { get; set; }
	}

	/// <summary>
	/// Podporované autorizačné rozsahy geodeta
	/// </summary>
	public static class DocGeodesistAuthorizationScopes
	{
		/// <summary>
		/// Accepted scope strings; each is a space-separated, alphabetically ordered subset of a, b
		/// and c, for example "a b".
		/// </summary>
		public static string[] Values = new[] {
			"a", 
			"a b",
			"a b c",
			"a c",
			"b",
			"b c",
			"c"
		};
	}
}
