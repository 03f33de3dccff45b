/*
 * Data shapes for the student digital card and class check-in. Two permission classes implement
 * model interfaces and convert to and from JSON text through SOLRITRAJsonHelper. The rest are
 * plain property bags for card data, check-in location with its academic contexts, a token and a
 * server time. The Itens* classes wrap such records in a lowercase items list.
 */
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;

namespace SyviRia.Dalberio.Model.DTO
{
    /// <summary>
    /// Settable implementation of ICarteirinhaDigitalPermissoes. The static pair below parses it
    /// and hands back only the interface view.
    /// </summary>
    public class CarteirinhaDigitalPermissoes : ICarteirinhaDigitalPermissoes
    {
        public bool PermiteAcesso { get; set; }

        /// <summary>
        /// Delegates to the helper closed over the concrete class, then returns the result typed as
        /// the interface. Behaviour on null or malformed text is decided by the helper.
        /// </summary>
        public static ICarteirinhaDigitalPermissoes JsonToObject(string json) => SOLRITRAJsonHelper<CarteirinhaDigitalPermissoes>.JsonToObject(json);

        /// <summary>
        /// Takes the concrete type, so a caller holding only the interface must cast before
        /// serialising.
        /// </summary>
        public static string ObjectToJson(CarteirinhaDigitalPermissoes permissoes) => SOLRITRAJsonHelper<CarteirinhaDigitalPermissoes>.ObjectToJson(permissoes);
    }

    /// <summary>
    /// Carteirinha digital de um aluno (students/{usuario}|{instituicao}/carteirinhadigital)
    /// </summary>
    public class CarteirinhaDigitalDTO
    {
        /// <summary>
        /// Lower-case names are kept as they stand, since renaming a property can change how it
        /// matches keys in serialised form.
        /// </summary>
        public string name { get; set; }
        public string ra { get; set; }
        public string course { get; set; }
        public string companyName { get; set; }
        /// <summary>
        /// The photo is held as raw bytes. birthDate and validity are nullable, so a missing value
        /// stays null rather than DateTime.MinValue.
        /// </summary>
        public byte[] photo { get; set; }
        public DateTime? birthDate { get; set; }
        public DateTime? validity { get; set; }
        public string qrCode { get; set; }
        public string validationUrl { get; set; }
    }

    public class ItensCarteirinhaDigitalDTO
    {
        public List<CarteirinhaDigitalDTO> items { get; set; }
    }

    /// <summary>
    /// Same pattern as CarteirinhaDigitalPermissoes, for class check-in access.
    /// </summary>
    public class CheckInAulaPermissoes : ICheckInAulaPermissoes
    {
        public bool PermiteAcesso { get; set; }

        public static ICheckInAulaPermissoes JsonToObject(string json) => SOLRITRAJsonHelper<CheckInAulaPermissoes>.JsonToObject(json);

        public static string ObjectToJson(CheckInAulaPermissoes permissoes) => SOLRITRAJsonHelper<CheckInAulaPermissoes>.ObjectToJson(permissoes);
    }

    /// <summary>
    /// One academic context a check-in may apply to. A location record can carry several of them in
    /// Contexts.
    /// </summary>
    public class CheckInAulaContextoDTO
    {
        public int CompanyCode { get; set; }
        public int BranchCode { get; set; }
        public int LevelEducationCode { get; set; }
        public string AcademicRegister { get; set; }
    }

    /// <summary>
    /// Localização do aluno no check-in (criptografada no token)
    /// </summary>
    public class CheckInAulaGeoLocationDTO
    {
        /// <summary>
        /// Coordinates and sensor readings are strings, so no numeric parsing or range check
        /// happens here.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string LocationAccuracy { get; set; }
        public string Speed { get; set; }
        public string Altitude { get; set; }
        public string AltitudeAccuracy { get; set; }
        /// <summary>
        /// Non-nullable, so an unset time reads as DateTime.MinValue.
        /// </summary>
        public DateTime CurrentTime { get; set; }
        public List<CheckInAulaContextoDTO> Contexts { get; set; }
    }

    public class CheckInAulaTokenDTO
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// A single time value; ItensCheckInAulaDateTimeDTO wraps it in a list.
    /// </summary>
    public class CheckInAulaDateTimeDTO
    {
        public DateTime CurrentTime { get; set; }
    }

    public class ItensCheckInAulaDateTimeDTO
    {
        public List<CheckInAulaDateTimeDTO> items { get; set; }
    }
}
