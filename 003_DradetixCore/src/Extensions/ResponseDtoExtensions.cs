/*
 * Turns HTTP responses into ResponseDto envelopes and checks them. GetResponse reads each response
 * body as a string, deserializes it with FromJSON and emits one envelope per response. IsValid
 * tests an envelope for an error string. GetErrorOrGeneralError picks the message to show, and
 * CreateException wraps that message in an AppException. The untyped and generic overloads behave
 * the same, except for the fallback passed to FromJSON.
 */
using System;
using System.Net.Http;
using System.Reactive.Linq;
using Dradetix.Core.Dto;
using Dradetix.Core.Screens;
using Bss.Core.Extensions;

namespace Dradetix.Core.Extensions
{
    public static class ResponseDtoExtensions
    {
        public static bool IsValid<T>(this ResponseDto<T> dto)
        {
            // An envelope is invalid only when it is null or its error string is non-empty; the
            // exception property is not checked here.
            if (dto == null || !string.IsNullOrEmpty(dto.error))
                return false;
            return true;
        }

        public static bool IsValid(this ResponseDto dto)
        {
            if (dto == null || !string.IsNullOrEmpty(dto.error))
                return false;
            return true;
        }

        public static string GetErrorOrGeneralError(this ResponseDto dto)
        {
            // An exception message takes priority over the error string, and a null dto gives
            // null. For example, exception null and error "x" returns "x", while both empty
            // returns the general error text.
            var e = dto?.exception == null ? dto?.error : dto?.exception.Message;
            if (!string.IsNullOrEmpty(e))
                return e;
            return TDradetixGeneral.GeneralError;
        }

        public static string GetErrorOrGeneralError<T>(this ResponseDto<T> dto)
        {
            var e = dto?.exception == null ? dto?.error : dto?.exception.Message;
            if (!string.IsNullOrEmpty(e))
                return e;
            return TDradetixGeneral.GeneralError;
        }

        public static AppException CreateException(this ResponseDto dto)
        {
            // Also works on a null dto, because GetErrorOrGeneralError handles null and then
            // returns the general error text.
            return new AppException(new Exception(dto.GetErrorOrGeneralError()));
        }

        public static AppException CreateException<T>(this ResponseDto<T> dto)
        {
            return new AppException(new Exception(dto.GetErrorOrGeneralError()));
        }

        public static IObservable<ResponseDto> GetResponse(this IObservable<HttpResponseMessage> This)
        {
            // Observable.Create returns the inner subscription, so disposing the outer
            // subscription tears down the whole pipeline.
            return Observable.Create<ResponseDto>(obser =>
            {
                // Concat reads one body at a time and keeps the responses in order; a response
                // without content yields an empty string instead.
                return This
                    .Select(resp => resp.Content != null
                        ? Observable.FromAsync<string>(() => resp.Content.ReadAsStringAsync())
                        : Observable.Return(string.Empty))
                    .Concat()
                    .Subscribe(json =>
                    {
                        // Passes null as the second argument to FromJSON; the generic overload
                        // passes a prefilled envelope instead.
                        var e = json.FromJSON<ResponseDto>(null);
                        obser.OnNext(e);
                    }, obser.OnError, obser.OnCompleted);
            });
        }

        public static IObservable<ResponseDto<T>> GetResponse<T>(this IObservable<HttpResponseMessage> This, T defaultValue = default(T))
        {
            return Observable.Create<ResponseDto<T>>(obser =>
            {
                return This
                    .Select(resp => resp.Content != null
                        ? Observable.FromAsync<string>(() => resp.Content.ReadAsStringAsync())
                        : Observable.Return(string.Empty))
                    .Concat()
                    .Subscribe(json =>
                    {
                        // The value passed to FromJSON besides the text is a new envelope whose
                        // data is preset to defaultValue.
                        var e = json.FromJSON(new ResponseDto<T>() { data = defaultValue });
                        obser.OnNext(e);
                    }, obser.OnError, obser.OnCompleted);
            });
        }
    }
}
