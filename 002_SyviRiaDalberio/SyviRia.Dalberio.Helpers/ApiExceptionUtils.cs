/*
 * Turns a failed web service return into a thrown Exception, using the Message parsed from a
 * captured exception's JSON text, or else the return's own Message.
 */
using System;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Helpers
{
    /// <summary>
    /// Funcoes util para tratamento de erros das chamada da api
    /// </summary>
    public static class ApiExceptionUtils
    {
        private static string ConvertToExceptionMessage(Exception exception)
        {
            // Exception.Message must be JSON that maps to ApiExceptionObject.
            var error = SyviRia.Lib.Xamarin.Service.SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(exception.Message);
            return error.Message;
        }

        public static void ThrowRequestExceptionMessage<T>(SyviRia.Lib.Xamarin.Service.SOLRITRAWebServiceReturn<EduApiReturnType<T>> request) 
            where T : class, new()
        {
            // Always throws: a captured exception wins over the return's Message.
            if (request.Exception != null)
                throw new Exception(ConvertToExceptionMessage(request.Exception));

            throw new Exception(request.Message);
        }
    }
}
