/*
 * Declares the case conversion contract between CaseDto and StUF ZAKbasis messages. An incoming
 * ZAKLKRequest becomes a CaseDto or a list of cases to unlink, and a ZAKbasis yields its related
 * cases. Outgoing cases are built whole by ConvertToStUFCase or assembled through the Set methods,
 * each writing one part (basic data, handler, responsible person, status, type, result, sub,
 * related or main cases) onto an existing ZAKbasis. Many methods also take an optional
 * Verwerkingssoort or a UseMarkAsCaseId flag.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Messages;
using System.Collections.Generic;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces
{
    public interface ICaseConverter
    {
        CaseDto ConvertFrom(ZAKLKRequest zakLk, bool CMDRequest = false);

        List<CaseDto> GetCaseToUnlink(ZAKLKRequest zakLk);

        List<CaseDto> GetRelatedCases(ZAKbasis zakkennisgeving);

        CaseDecisionDto ConvertToCaseDecisionDto(BSLbasis caseDecision);

        /// <summary>
        /// The new() constraint lets an implementation create the concrete ZAKbasis subtype that
        /// the caller names.
        /// </summary>
        T ConvertToStUFCase<T>(CaseDto stUFCaseDto, bool UseMarkAsCaseId) where T : ZAKbasis, new();

        void SetBasicCase(ZAKbasis caseObject, CaseDto stUFCaseDto, bool UseMarkAsCaseId);

        void SetCaseHandler<T>(ZAKbasis caseObject, CaseDto caseDto, Verwerkingssoort? verwerkingssoort) where T : class;

        void SetCaseResponsiblePerson<T>(ZAKbasis caseObject, CaseDto caseDto, Verwerkingssoort? verwerkingssoort) where T : class;

        void SetStatus(ZAKbasis caseObject, CaseDto stUFCaseDto, Verwerkingssoort? Verwerkingssoort, bool isStatusChanged, string statusDate = null);

        void SetCaseType(ZAKbasis caseObject, CaseDto stUFCaseDto, Verwerkingssoort? verwerkingssoort = null);

        void SetKenmerk(ZAKbasis caseObject, CaseDto caseDto);

        void SetResult(ZAKbasis caseObject, CaseDto stUFCaseDto);

        void SetSubCase(List<CaseDto> subcases, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort, bool UseMarkAsCaseId);

        void SetRelatedCase(List<CaseDto> relCases, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort, bool UseMarkAsCaseId);

        void SetMainCase(ZAKbasis caseObject, CaseDto stufCaseDto, bool UseMarkAsCaseId);

        ZAKZKTbasis CreateZAKZKTbasis(CaseTypeDto caseTypeDto, Verwerkingssoort? verwerkingssoort);
    }
}
