/*
 * Describes one device registered for a user at an institution, with its install identifier, app
 * version and timestamps, plus a paged wrapper for lists of such records.
 */
using System;
using System.Collections.Generic;

namespace SyviRia.Dalberio.Model.DTO
{
    public class DispositivoUsuarioDTO
    {
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string CodUsuario { get; set; }
        public string CodDispostivo { get; set; }
        public string CodInstalacaoAzure { get; set; }
        public string VersaoAPP { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    public class ItensDispositivoUsuarioDTO
    {
        /// <summary>
        /// Unlike most Itens* wrappers, items has no initializer, so it stays null unless set.
        /// </summary>
        public List<DispositivoUsuarioDTO> items { get; set; }
        public bool hasNext { get; set; }
    }
}
