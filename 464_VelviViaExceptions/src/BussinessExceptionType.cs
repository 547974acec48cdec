namespace VelviVia.Exceptions
{
    using System;

    /// <summary>
    /// common list of exceptions which could occur during the optimization
    /// related services
    /// </summary>
    public enum BussinessExceptionType
    {
        /// <summary>
        /// no exception.
        /// </summary>
        None,
        /// <summary>
        /// the invalid credential.
        /// </summary>
        SystemInvalidCredential,
        /// <summary>
        /// the impersonation not allowed.
        /// </summary>
        SystemImpersonationNotAllowed,
        /// <summary>
        /// the no authentication.
        /// </summary>
        SystemNotAuthenticated,
        /// <summary>
        /// the insufficient rights.
        /// </summary>
        SystemInsufficientRights,
        /// <summary>
        /// the x509 token generation error.
        /// </summary>
        TokenGeneration,
        /// <summary>
        /// the x509 token invalid.
        /// </summary>
        TokenInvalid,
        /// <summary>
        /// the check in not supported.
        /// </summary>
        CheckInNotSupported,
        /// <summary>
        /// the check out not supported.
        /// </summary>
        CheckOutNotSupported,
        /// <summary>
        /// the check in not supported for not impersonated user.
        /// </summary>
        CheckInNotSupportedForUnImpersonatedUser,
        /// <summary>
        /// the check out not supported for not impersonated user.
        /// </summary>
        CheckOutNotSupportedForUnImpersonatedUser,
        /// <summary>
        /// the addon attempted to create a record with a duplicate primary key
        /// </summary>
        PrimaryKeyViolation,
        /// <summary>
        /// exception is raised due to Validation (non parameter based) failure.
        /// </summary>
        ValidationViolation,
        /// <summary>
        /// expection raised due to missing identifier
        /// </summary>
        MissingIdentifier,
        /// <summary>
        /// expection raised due to missing collectionidentifier
        /// </summary>
        MissingCollectionIdentifier,
        /// <summary>
        /// expection raised due to missing filter
        /// </summary>
        MissingFilter,
        /// <summary>
        /// expection raised while doing PDF conversion, if its not supported in the system
        /// </summary>
        PDFConversionNotSupported,
        /// <summary>
        /// expection raised when a file is not found (GetFile)
        /// </summary>
        FileNotFound,
        /// <summary>
        /// expection raised when invalid IP provided to authenticate tockens
        /// </summary>
        ClientIPInvalid,
        /// <summary>
        /// expection raised when trying to link entities which are not valid for linking
        /// </summary>
        InvalidEntitiesToLink,
        /// <summary>
        /// expection raised when received an invalid length for lookup column
        /// </summary>
        InvalidLookupLength,
        /// <summary>
        /// expection raised when mentioned an invalid entity relation type
        /// </summary>
        InvalidEntityRelationType,
        /// <summary>
        /// throws expection when trying to link entities via an invalid entity
        /// </summary>
        EntityLinkedViaInvalidEntity,
        /// <summary>
        /// expection raised when trying to link already linked entities
        /// </summary>
        AlreadyLinkedEntities,
        /// <summary>
        /// unable to create entity/flip in mailing.
        /// </summary>
        MailingCodeDisabled,
        /// <summary>
        /// Raise exception for case of null MainEntity
        /// </summary>
        TaskMainEntityNull,
        /// <summary>
        /// exception raised due to invalid task action code
        /// </summary>
        InvalidTaskActionCode,
        /// <summary>
        /// exception raised due to invalid task status
        /// </summary>
        InvalidTaskStatus,
        /// <summary>
        ///  exception raised due to invalid task main entity to create/update/delete task
        /// </summary>
        InvalidTaskMainEntity,
        /// <summary>
        /// Raise an Exception when the Task status is closed without end date (can be init..)
        /// Task-Status = Closed and End-Date = Empty than raise exception
        /// </summary>
        InvalidTaskEndDate,
        /// <summary>
        /// exception raised due to unable to generate identifier
        /// </summary>
        CanNotGenerateIdentifier,
        /// <summary>
        /// expection raised when mentioned an invalid entity id to link the roles
        /// </summary>
        InvalidItemTypeForRole,
        /// <summary>
        /// expection raised when the case of an exclusive document is null
        /// </summary>
        NullCaseOfExclusiveDocument,
        /// <summary>
        /// expection raised when the case of a decision is null
        /// </summary>
        NullCaseOfDecision,
        /// <summary>
        /// exception raised when geosupport not configured in the database
        /// </summary>
        GeoLocationSupportNotConfigured,
        /// <summary>
        /// exception raised when the item type is not valid to fetch linked files
        /// </summary>
        NotValidItemTypeToFetchLinkedFiles,
        /// <summary>
        /// Max number of linked entities limit exceeds
        /// </summary>
        LinkedEntitiesCountExceedsLimit,
        /// <summary>
        /// Multiple entity definitions with same name not supported
        /// </summary>
        SharedSystemWithMultipleEntityDefinationsWithSameName,
        /// <summary>
        /// The file with token not found on HTTP Request
        /// </summary>
        FileNotFoundInvalidToken,
        /// <summary>
        /// File Type not allowed to attact file.
        /// </summary>
        FileTypeNotAllowed,
        /// <summary>
        /// Case type valid until expired
        /// </summary>
        CaseTypeExpired,
        // The entities (492) name these kinds otherwise; the names below that stand for a kind above keep its code.
        DocumentTypeNotValid,
        NoRoleSpecifiedForEntityLink,
        MissingCase,
        InvalidSystem,
        EntityConfigurationInvalidCollectionIdentifierMapping,
        ConversionToPDFFailed,
        CaseNotFound,
        ItemRoleInvalid,
        // The Connect services (209) refuse a call with these: wrong system credentials, impersonation the system may not use, a client address outside the allowed range.
        JOIN_WRONG_SYSTEM_CREDENTIALS_EXCEPTION,
        JOIN_IMPERSONATION_FORBIDDEN_EXCEPTION,
        JOIN_IP_NOT_ALLOWED_EXCEPTION,
        InvalidRelationType = InvalidEntityRelationType,
        ItemAlreadyExists = PrimaryKeyViolation,
        FileDoesNotExist = FileNotFound,
        ToManyEntitiesFoundOnRelease = LinkedEntitiesCountExceedsLimit,
        TaskHasNoMainEntity = TaskMainEntityNull,
        ItemNotValid = ValidationViolation,
        TooManyPossibleLookupValues = InvalidLookupLength,
        TaskStatusIsNotValid = InvalidTaskStatus,
        TaskStartDateAfterEndDate = InvalidTaskEndDate,
        TaskMainEntityCannotBeChanged = InvalidTaskMainEntity,
        TaskActionCodeIsNotValid = InvalidTaskActionCode,
        RelationAlreadyExists = AlreadyLinkedEntities,
        MultipleEntityDefinitionsFound = SharedSystemWithMultipleEntityDefinationsWithSameName,
        InsufficientRights = SystemInsufficientRights,
        NotAuthorized = SystemInsufficientRights,
        InValidItemTypeForRole = InvalidItemTypeForRole,
        IdentifierIsEmpty = MissingIdentifier
    }
}
