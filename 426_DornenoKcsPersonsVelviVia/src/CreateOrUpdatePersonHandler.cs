/*
 * Handles a bus request that creates or updates a person record in the VelviVia entity service,
 * and maps between the internal PersonDto and the service's Person and Citizen entities. Handle
 * filters each request by mode, source and user rights, then CreateOrUpdatePerson opens a
 * ConnectServiceConnection. It adds through AddItem when the dto has no id and updates through
 * UpdateItem when it has one. The static converters ToPerson, ToCitizen and ToPersonDto copy
 * fields in both directions, carrying WhatsApp, Twitter and Facebook values as named extended
 * properties. A response, or on an exception an exception message, goes to the request's return
 * address.
 */
namespace Dorneno.Kcs.Persons.VelviVia
{
  using log4net;
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Threading.Tasks;
  using Task = System.Threading.Tasks.Task;

  using Dorneno.Kcs.Configuration;
  using Dorneno.Kcs.Core.Dtos;
  using Dorneno.Kcs.Core.Exceptions;
  using Dorneno.Kcs.Core.Global;
  using Dorneno.Kcs.Core.Messages;
  using Dorneno.Kcs.Core.Repository;
  using Dorneno.Kcs.Persons.Dtos;
  using Dorneno.Kcs.Persons.Messages;
  using Dorneno.Kcs.SupportClasses.AllHandlers;
  using Dorneno.Kcs.SupportClasses.VelviVia;
  using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
  using Dorneno.Kcs.SupportClasses.Phone;
  using Dorneno.Kcs.Users.Authorization;
  using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;

  using Rebus.Bus;
  using Rebus.Handlers;
  using Rebus.Pipeline;

  /// <summary>
  /// Represents the handler architecture 
  /// </summary>
  public class CreateOrUpdatePersonHandler : IHandleMessages<CreateOrUpdatePersonRequest>
  {
    /// <summary>
    /// The bus instance
    /// </summary>
    private readonly IBus _bus;

    /// <summary>
    /// The local variable for LogManager instance
    /// </summary>
    private ILog _logger;

    /// <summary>
    /// Gets the bus.
    /// </summary>
    /// <value>
    /// The bus.
    /// </value>
    public IBus Bus
    {
      get
      {
        return _bus;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CreateOrUpdatePersonHandler"/> class.
    /// </summary>
    /// <param name="bus"></param>
    public CreateOrUpdatePersonHandler(IBus bus)
    {
      _bus = bus;
      _logger = LogManager.GetLogger(typeof(CreateOrUpdatePersonHandler));
    }

    /// <summary>
    /// Arhitecture handler to be called by framework
    /// </summary>
    /// <param name="requestMessage"></param>
    public async Task Handle(CreateOrUpdatePersonRequest requestMessage)
    {
      // Any exception thrown while filtering, checking rights or processing is caught here,
      // logged, and turned into a PersonBusinessExceptionMessage for the sender. This includes
      // failures from the synchronous waits on the response sends inside CreateOrUpdatePerson.
      try
      {
        // An Add is handled only when the settings allow adds. An Update is handled only when it
        // carries a person id and its ObjectSource contains "VELVIVIA", compared in upper case.
        // Any other message is dropped without a reply.
        if ((HandlerSettings.CanPerformAddOperation && requestMessage.Mode == RecordOperationMode.New)
          //if this is a Update message, it is from the handler, and the source is VelviVia
            || ((requestMessage.Mode == RecordOperationMode.Edit)
              && !string.IsNullOrEmpty(requestMessage.PersonDto.Id)
              && requestMessage.PersonDto.ObjectSource.ToUpperInvariant().Contains("VELVIVIA")))
        {
          // The right checked follows the mode: Add for New, Edit for Edit, both against the
          // Person entity for the requesting user within this handler's namespace. A denied
          // request is only logged and gets no response.
          if (AuthorizationManager.HasRights(EntityFqdn.Person, requestMessage.UserId,
                                      this.GetType().Namespace,
                                      requestMessage.Mode == RecordOperationMode.New ?
                                        OperationType.Add :
                                        OperationType.Edit))
          {
            CreateOrUpdatePerson(requestMessage);
          }
          else
          {
            _logger.ErrorFormat(@"Unauthorized operation - Logged in User with Id: {0} tried to Add/Edit person without having privilege of the operation",
            requestMessage.UserId);
          }
        }
      }
      catch (Exception ex)
      {
        _logger.Error(ex);
        // Without a bus the exception message cannot be sent, so the error is only logged.
        if (this.Bus != null)
        {


          // The exception message is built from the original request and goes back to that
          // request's ReturnAddress, like a normal response.
          var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(requestMessage, ex);
          await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, exceptionMessage);
        }
      }
    }

    /// <summary>
    /// Adds the item.
    /// </summary>
    /// <param name="connectServiceConnection"></param>
    /// <param name="personDto"></param>
    /// <returns></returns>
    public PersonDto AddItem(ConnectServiceConnection connectServiceConnection, PersonDto personDto, string collectionIdentifier, bool isContactPerson = false)
    {
      // Returns null when the dto is null, when the collection identifier is null or empty, when
      // the identifier is not among the collections ConnectCollections lists for the entity kind,
      // or when mapping yields nothing. Contact persons are checked against PERSON collections and
      // inserted as Person entities. Everyone else is checked against CITIZEN collections and
      // inserted as Citizen entities. The entity the insert returns is mapped back to a dto.
      _logger.Debug(">> AddItem method.");
      PersonDto personDtoData = null;
      if (personDto != null && !string.IsNullOrEmpty(collectionIdentifier))
      {
        _logger.Debug(string.Format("Adding item in collection identifier '{0}'", collectionIdentifier));

        List<string> collection = null;
        if (isContactPerson)
        {
          collection = ConnectCollections.GetCollection(connectServiceConnection.VelviViaClient, "PERSON", true);
          if (collection != null && collection.Any() && collection.Contains(collectionIdentifier))
          {
            // A null target makes the converter build a new entity, and false for the caller-id
            // flag makes it map every field, not only the phone numbers.
            Entity person = ToPerson(personDto, null, false);
            if (person != null)
            {
              // The converters never set CollectionIdentifier, so it is assigned here from the
              // checked identifier before the insert.
              person.CollectionIdentifier = collectionIdentifier;
              personDtoData = ToPersonDto(connectServiceConnection.InsertEntity(person) as VelviViaService.Person);
            }
          }
        }
        else
        {
          collection = ConnectCollections.GetCollection(connectServiceConnection.VelviViaClient, "CITIZEN", true);
          if (collection != null && collection.Any() && collection.Contains(collectionIdentifier))
          {
            Entity citizen = ToCitizen(personDto, null, false);
            if (citizen != null)
            {
              citizen.CollectionIdentifier = collectionIdentifier;
              personDtoData = ToPersonDto(connectServiceConnection.InsertEntity(citizen) as VelviViaService.Citizen);
            }
          }
        }
      }
      _logger.Debug("<< AddItem method.");
      return personDtoData;
    }

    /// <summary>
    /// Updates the specified connect service connection.
    /// </summary>
    /// <param name="connectServiceConnection">The connect service connection.</param>
    /// <param name="personDto">The person dto.</param>
    /// <param name="baseEntity">The base entity.</param>
    public PersonDto UpdateItem(ConnectServiceConnection connectServiceConnection, PersonDto personDto, Entity baseEntity, bool isContactPerson, bool isAssignedCallerId)
    {
      // Returns null when the dto or the base entity is null. The converter modifies the fetched
      // entity in place, and the result goes to Update through the client's IEntityService
      // interface. The entity that Update returns is mapped back to a dto. If baseEntity is not of
      // the expected type, the as cast yields null. The converter then builds a fresh entity with
      // every field mapped, even when isAssignedCallerId is true.
      _logger.Debug(">> UpdateItem method.");
      PersonDto personDtoData = null;
      if (personDto != null && baseEntity != null)
      {
        _logger.Debug(string.Format("UpdateItem: collection identifier: {0}", baseEntity.CollectionIdentifier));
        if (isContactPerson)
        {
          personDtoData = ToPersonDto(((IEntityService)connectServiceConnection.VelviViaClient).Update(ToPerson(personDto, baseEntity as VelviViaService.Person, isAssignedCallerId)) as VelviViaService.Person);

        }
        else
        {
          personDtoData = ToPersonDto(((IEntityService)connectServiceConnection.VelviViaClient).Update(ToCitizen(personDto, baseEntity as VelviViaService.Citizen, isAssignedCallerId)) as VelviViaService.Citizen);
        }
      }
      _logger.Debug("<< UpdateItem method.");
      return personDtoData;
    }

    /// <summary>
    /// Converts to Person.
    /// </summary>
    /// <param name="source">The source.</param>
    /// <param name="target">The target.</param>
    /// <param name="isAssigedCallerId">True if it is assignedCallerId field, else false.</param>
    /// <returns>Converted Person</returns>
    public static VelviViaService.Person ToPerson(PersonDto source, VelviViaService.Person target, bool isAssigedCallerId)
    {
      // With a null source the target comes back exactly as passed, which may be null.
      if (source != null)
      {
        // In caller-id mode an existing entity only gets its two phone numbers, trimmed, and every
        // other field keeps the value already on it.
        if (isAssigedCallerId && target != null)
        {
          // Null or empty numbers pass through untouched, since Trim on null would throw; a value
          // such as " 123 " becomes "123".
          target.PhoneNumber = string.IsNullOrEmpty(source.PhoneNumber) ? source.PhoneNumber : source.PhoneNumber.Trim();
          target.MobilePhoneNumber = string.IsNullOrEmpty(source.MobileNumber) ? source.MobileNumber : source.MobileNumber.Trim();
        }
        else
        {
          if (target == null)
          {
            target = new VelviViaService.Person();
          }


          // A partial dto skips the identifier, name and address fields, so those keep whatever
          // the target already holds. Email, phone numbers and the extended properties below are
          // still written.
          if (!source.Partial)
          {
            target.Identifier = ServiceHelper.ParseIdentifier(source.Id);
            if (source.Details != null)
            {
              if (source.Details.FormalName != null)
              {
                target.LastName = source.Details.FormalName.Surname;
                target.Prefix = source.Details.FormalName.Prefix;
                target.Sex = source.Details.FormalName.GenderText;
                // Only the first entry of FirstNames is kept. A null or empty list leaves
                // FirstName as it was on the target.
                if (source.Details.FormalName.FirstNames != null && source.Details.FormalName.FirstNames.Count > 0)
                {

                  target.FirstName = source.Details.FormalName.FirstNames[0];
                }

              }

              if (source.Details.AddressName != null)
              {
                target.Initials = source.Details.AddressName.Initials;
              }


            }

            if (source.ResidentialAddress != null && source.ResidentialAddress.Address != null)
            {
              string houseNumberWithAdition = string.Empty;
              // Only a positive house number is written, as invariant text: 12 becomes "12", while
              // a missing number or 0 becomes an empty string. The addition goes to its own field.
              if (source.ResidentialAddress.Address.HouseNumber.HasValue && source.ResidentialAddress.Address.HouseNumber > 0)
              {
                houseNumberWithAdition = Convert.ToString(source.ResidentialAddress.Address.HouseNumber, CultureInfo.InvariantCulture);
              }
              target.City = source.ResidentialAddress.Address.City;
              target.StreetName = source.ResidentialAddress.Address.StreetName;
              target.ZipCode = source.ResidentialAddress.Address.ZipCode;
              target.HouseNumber = houseNumberWithAdition;
              target.HouseNumberAddition = source.ResidentialAddress.Address.HouseNumberAddition;

              // Country is overwritten only when the dto has a country object, using its Id.
              if (source.ResidentialAddress.Address.Country != null)
              {
                target.Country = source.ResidentialAddress.Address.Country.Id;
              }
            }
          }
          target.EmailAddress = source.EmailAddress;
          target.PhoneNumber = string.IsNullOrEmpty(source.PhoneNumber) ? source.PhoneNumber : source.PhoneNumber.Trim();
          target.MobilePhoneNumber = string.IsNullOrEmpty(source.MobileNumber) ? source.MobileNumber : source.MobileNumber.Trim();

          // The extended property list is replaced by a new list holding exactly these three named
          // string entries. Each entry is added even when its value is null, and earlier extended
          // properties on the target are not kept.
          target.ExtendedProperties = new List<ExtendedPropertyValue>();

          ExtendedPropertyStringValue extendedProperty = new ExtendedPropertyStringValue();
          extendedProperty.Value = source.WhatsAppNumber;
          extendedProperty.Name = "WhatsAppNumber";
          target.ExtendedProperties.Add(extendedProperty);

          extendedProperty = new ExtendedPropertyStringValue();
          extendedProperty.Value = source.TwitterId;
          extendedProperty.Name = "TwitterId";
          target.ExtendedProperties.Add(extendedProperty);

          extendedProperty = new ExtendedPropertyStringValue();
          extendedProperty.Value = source.FacebookId;
          extendedProperty.Name = "FacebookId";
          target.ExtendedProperties.Add(extendedProperty);
        }
      }

      return target;
    }

    /// <summary>
    /// To the person dto.
    /// </summary>
    /// <param name="person">The person.</param>
    /// <returns>Converted PersonDto</returns>
    public static PersonDto ToPersonDto(VelviViaService.Person person)
    {
      // Always returns a dto, never null. A null person gives an empty dto with no nested objects.
      PersonDto personDto = new PersonDto();
      if (person != null)
      {
        int serviceNumber;
        // The TryParse results are ignored, so a non-numeric or empty identifier or house number
        // becomes 0; for example, house number "12a" gives 0.
        int.TryParse(person.Identifier, out serviceNumber);
        int houseNumber;
        int.TryParse(person.HouseNumber, out houseNumber);

        // The id joins the collection identifier and the entity identifier with a pipe: collection
        // "C1" and identifier "42" give "C1|42".
        personDto.Id = GetUniqueId(person);

        personDto.ResidentialAddress = new PersonAddressDto();
        personDto.ResidentialAddress.Address = new AddressDto();
        personDto.ResidentialAddress.Address.City = person.City;
        personDto.ResidentialAddress.Address.StreetName = person.StreetName;
        personDto.ResidentialAddress.Address.ZipCode = person.ZipCode;
        personDto.ResidentialAddress.Address.HouseNumber = houseNumber;
        personDto.ResidentialAddress.Address.HouseNumberAddition = person.HouseNumberAddition;
        personDto.ResidentialAddress.Address.Country = new CountryDto();
        personDto.ResidentialAddress.Address.Country.Id = person.Country;

        // Residence Since
        DateTime resideneceSince = GetExtendedDateProperty(person, "ResidenceSince");
        // GetExtendedDateProperty returns DateTime.MinValue when no matching date property exists,
        // and StartDate is then left unset.
        if (resideneceSince != DateTime.MinValue)
        {
          personDto.ResidentialAddress.StartDate = resideneceSince;
        }

        personDto.Details = new PersonDetailsDto();

        personDto.Details.DateOfBirth = person.DateOfBirth;
        personDto.Details.FormalName = new PersonNameDto();
        personDto.Details.FormalName.FirstNames = new List<string>();

        if (!string.IsNullOrEmpty(person.FirstName))
        {
          personDto.Details.FormalName.FirstNames.Add(person.FirstName);
        }
        personDto.Details.FormalName.Surname = person.LastName;
        personDto.Details.FormalName.Prefix = person.Prefix;
        personDto.Details.FormalName.GenderText = person.Sex;

        personDto.Details.AddressName = new PersonAddressableNameDto();
        personDto.Details.AddressName.Initials = person.Initials;

        personDto.EmailAddress = person.EmailAddress;
        personDto.PhoneNumber = string.IsNullOrEmpty(person.PhoneNumber) ? person.PhoneNumber : person.PhoneNumber.Trim();
        personDto.MobileNumber = string.IsNullOrEmpty(person.MobilePhoneNumber) ? person.MobilePhoneNumber : person.MobilePhoneNumber.Trim();
        personDto.AdministeredPersonDto = new AdministeredPersonDto();
        // The service number is the identifier parsed above, and 0 when that identifier was not
        // numeric.
        personDto.AdministeredPersonDto.ServiceNumber = serviceNumber;
        personDto.SourceApplicationDeeplink = person.EntityUrl;

        // Nationality is written both to the administered dto and to the top-level dto. A missing
        // or empty value leaves both null.
        string stringPropertyValue = GetExtendedStringProperty(person, "Nationality");
        if (!string.IsNullOrEmpty(stringPropertyValue))
        {
          personDto.AdministeredPersonDto.Nationality = new NationalityDto();
          personDto.AdministeredPersonDto.Nationality.CountryId = stringPropertyValue;

          personDto.Nationality = new NationalityDto();
          personDto.Nationality.CountryId = stringPropertyValue;
        }

        stringPropertyValue = GetExtendedStringProperty(person, "PlaceOfBirth");
        if (!string.IsNullOrEmpty(stringPropertyValue))
        {
          personDto.AdministeredPersonDto.PlaceOfBirth = stringPropertyValue;
        }

        stringPropertyValue = GetExtendedStringProperty(person, "WhatsAppNumber");
        if (!string.IsNullOrEmpty(stringPropertyValue))
        {
          personDto.WhatsAppNumber = stringPropertyValue;
        }

        stringPropertyValue = GetExtendedStringProperty(person, "FacebookId");
        if (!string.IsNullOrEmpty(stringPropertyValue))
        {
          personDto.FacebookId = stringPropertyValue;
        }

        stringPropertyValue = GetExtendedStringProperty(person, "TwitterId");
        if (!string.IsNullOrEmpty(stringPropertyValue))
        {
          personDto.TwitterId = stringPropertyValue;
        }
        // GenderText is matched against these fixed, semicolon-separated lists, ignoring case, in
        // the order female, male, unknown. A text found in none of them, such as "X", leaves
        // Gender at the dto's default, while an empty text sets Unknown. These lists live in code,
        // unlike the configured values GetGenderText reads.
        string female = "V;Vrouw;Female;F";
        string male = "M;Man;Male";
        string unknown = "U;Unknown;Onbekend;O";

        string gender = personDto.Details.FormalName.GenderText;
        if (!string.IsNullOrEmpty(gender))
        {
          if (CompareGender(gender, female))
          {
            personDto.Details.FormalName.Gender = Gender.Female;
          }
          else if (CompareGender(gender, male))
          {
            personDto.Details.FormalName.Gender = Gender.Male;
          }
          else if (CompareGender(gender, unknown))
          {
            personDto.Details.FormalName.Gender = Gender.Unknown;
          }
        }
        else
        {
          personDto.Details.FormalName.Gender = Gender.Unknown;
        }


      }
      return personDto;
    }

    /// <summary>
    /// Converts to citizen.
    /// </summary>
    /// <param name="source">The source.</param>
    /// <param name="target">The target.</param>
    /// <param name="isAssigedCallerId">True if it is assignedCallerId field, else false.</param>
    /// <returns>Converted Citizen</returns>
    public static VelviViaService.Citizen ToCitizen(PersonDto source, VelviViaService.Citizen target, bool isAssigedCallerId)
    {
      // Unlike ToPerson, this converter does not trim phone numbers and has no Partial check.
      // Outside caller-id mode, every mapped field present in the dto is written.
      if (source != null)
      {
        // Caller-id mode copies only the two phone numbers onto an existing citizen, as they are
        // and without trimming.
        if (isAssigedCallerId && target != null)
        {
          target.PhoneNumber = source.PhoneNumber;
          target.MobilePhoneNumber = source.MobileNumber;
        }
        else
        {
          if (target == null)
          {
            target = new VelviViaService.Citizen();
          }
          if (source.ResidentialAddress != null && source.ResidentialAddress.Address != null)
          {
            string houseNumberWithAdition = string.Empty;
            // Same house-number rule as ToPerson: only a positive number is written, as invariant
            // text, otherwise an empty string.
            if (source.ResidentialAddress.Address.HouseNumber.HasValue && source.ResidentialAddress.Address.HouseNumber > 0)
            {
              houseNumberWithAdition = Convert.ToString(source.ResidentialAddress.Address.HouseNumber, CultureInfo.InvariantCulture);
            }

            target.City = source.ResidentialAddress.Address.City;
            target.StreetName = source.ResidentialAddress.Address.StreetName;
            target.ZipCode = source.ResidentialAddress.Address.ZipCode;
            target.HouseNumber = houseNumberWithAdition;
            target.HouseNumberAddition = source.ResidentialAddress.Address.HouseNumberAddition;


            if (source.ResidentialAddress.Address.Country != null)
            {

              target.Country = source.ResidentialAddress.Address.Country.Id;
            }
          }
          if (source.Details != null)
          {
            // Date of birth is converted only when present. ToPerson does not map date of birth at
            // all.
            if (source.Details.DateOfBirth != null)
            {
              target.DateOfBirth = Convert.ToDateTime(source.Details.DateOfBirth);
            }

            if (source.Details.FormalName != null)
            {
              target.Sex = source.Details.FormalName.GenderText;

              target.LastName = source.Details.FormalName.Surname;
              target.Prefix = source.Details.FormalName.Prefix;
              if (source.Details.FormalName.FirstNames != null && source.Details.FormalName.FirstNames.Count > 0)
              {
                target.FirstName = source.Details.FormalName.FirstNames[0];
              }
            }

            if (source.Details.AddressName != null)
            {
              target.Initials = source.Details.AddressName.Initials;
            }
          }
          target.EmailAddress = source.EmailAddress;
          target.PhoneNumber = source.PhoneNumber;
          target.MobilePhoneNumber = source.MobileNumber;

          // As in ToPerson, the extended properties are rebuilt from scratch, so only the entries
          // added below reach the service.
          target.ExtendedProperties = new List<ExtendedPropertyValue>();

          // Without an AdministeredPersonDto, neither the identifier nor Nationality is set.
          // Otherwise a service number of 42 becomes identifier "42".
          if (source.AdministeredPersonDto != null)
          {
            target.Identifier = Convert.ToString(source.AdministeredPersonDto.ServiceNumber);
            if (source.AdministeredPersonDto.Nationality != null)
            {
              ExtendedPropertyStringValue extendedProperty = new ExtendedPropertyStringValue();
              extendedProperty.Value = source.AdministeredPersonDto.Nationality.CountryId;
              extendedProperty.Name = "Nationality";
              target.ExtendedProperties.Add(extendedProperty);
            }
          }

          ExtendedPropertyStringValue extendedPropertyString = new ExtendedPropertyStringValue();
          extendedPropertyString.Value = source.WhatsAppNumber;
          extendedPropertyString.Name = "WhatsAppNumber";
          target.ExtendedProperties.Add(extendedPropertyString);

          extendedPropertyString = new ExtendedPropertyStringValue();
          extendedPropertyString.Value = source.TwitterId;
          extendedPropertyString.Name = "TwitterId";
          target.ExtendedProperties.Add(extendedPropertyString);

          extendedPropertyString = new ExtendedPropertyStringValue();
          extendedPropertyString.Value = source.FacebookId;
          extendedPropertyString.Name = "FacebookId";
          target.ExtendedProperties.Add(extendedPropertyString);
        }
      }

      return target;
    }

    /// <summary>
    /// Gets the gender text.
    /// </summary>
    /// <param name="gender">The gender.</param>
    /// <returns>The string representation (from configuration) of the Gender enum.</returns>
    private static string GetGenderText(Gender gender)
    {
      // Falls back to the enum name, for example "Unknown". For Male or Female with a configured
      // list, the text before the first semicolon is used, so "M;Man" gives "M".
      string genderText = gender.ToString();

      if (gender == Gender.Male && !string.IsNullOrEmpty(HandlerSettings.PossibleMaleGenderValue))
      {
        genderText = HandlerSettings.PossibleMaleGenderValue.Split(';')[0];
      }
      else if (gender == Gender.Female && !string.IsNullOrEmpty(HandlerSettings.PossibleFemaleGenderValue))
      {
        genderText = HandlerSettings.PossibleFemaleGenderValue.Split(';')[0];
      }

      return genderText;
    }

    private void CreateOrUpdatePerson(CreateOrUpdatePersonRequest requestMessage)
    {
      // The connection logs on under the requesting user's LogOnName, with the configured
      // password, system code, URLs and HTTPS offloading flag.
      ConnectServiceConnection velviViaServiceConnection = new ConnectServiceConnection(requestMessage.LogOnName,
                                                                    HandlerSettings.ConnectPassword,
                                                                    HandlerSettings.ConnectSystemCode,
                                                                    HandlerSettings.ConnectUrl,
                                                                    HandlerSettings.EnableHttpsOffloading,
                                                                    HandlerSettings.ConnectViaUrl);
      // The connection opened here is closed at the end of this method, also when an exception is thrown.
      velviViaServiceConnection.InitConnection();
      try
      {
      // A failed initialisation leaves VelviViaClient null. In that case, and also when the dto is
      // null, only an error is logged and no response is sent.
      if (velviViaServiceConnection.VelviViaClient != null && requestMessage.PersonDto != null)
      {
        if (requestMessage.PersonDto.Details != null && requestMessage.PersonDto.Details.FormalName != null)
        {
          // GenderText is overwritten from the Gender enum before mapping, so any text the sender
          // supplied is replaced; Gender.Unknown becomes "Unknown".
          requestMessage.PersonDto.Details.FormalName.GenderText = GetGenderText(requestMessage.PersonDto.Details.FormalName.Gender);
        }

        ActionResult result;
        PersonDto personDto = null;

        // A dto without an id is a new record. AddItem is called with isContactPerson left false,
        // so it is always inserted as a Citizen into the configured NewPersonCollectionIdentifier
        // collection.
        if (string.IsNullOrEmpty(requestMessage.PersonDto.Id))
        {
          //Add new Person
          personDto = AddItem(velviViaServiceConnection, requestMessage.PersonDto, HandlerSettings.NewPersonCollectionIdentifier);
          result = (personDto != null) ? ActionResult.Success : ActionResult.Failed;

          // A failed add sends no response at all. Only a successful add, stamped with this
          // namespace as ObjectSource, is answered.
          if (personDto != null)
          {
            personDto.ObjectSource = this.GetType().Namespace;

            // The async send is waited on synchronously because this method is not async, and any
            // failure surfaces in Handle's catch.
            SendCreateOrUpdatePersonResponse(personDto, result, requestMessage).GetAwaiter().GetResult();

          }
        }
        else //Update Existing Person
        {
          // The update branch follows the record's owner. This namespace means the entity is
          // fetched and updated as a Citizen. The organizations namespace means it is fetched with
          // the extra true flag and updated as a contact Person. Any other source leaves personDto
          // null and produces a Failed response.
          if (string.Compare(requestMessage.PersonDto.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
          {
            Entity entity = velviViaServiceConnection.GetEntity(EntityFqdn.Person, requestMessage.PersonDto.Id);
            // An entity without a collection identifier is treated as not found, so no update is
            // attempted and the result becomes Failed.
            if (entity != null && !string.IsNullOrEmpty(entity.CollectionIdentifier))
            {
              personDto = UpdateItem(velviViaServiceConnection, requestMessage.PersonDto, entity, false, requestMessage.AssignCallerId);
            }
            if (personDto != null)
            {
              personDto.ObjectSource = this.GetType().Namespace;
            }
          }
          else if (string.Compare(requestMessage.PersonDto.ObjectSource, "Dorneno.Kcs.Organizations.VelviVia", StringComparison.OrdinalIgnoreCase) == 0)
          {
            Entity entity = velviViaServiceConnection.GetEntity(EntityFqdn.Person, requestMessage.PersonDto.Id, true);
            if (entity != null && !string.IsNullOrEmpty(entity.CollectionIdentifier))
            {
              personDto = UpdateItem(velviViaServiceConnection, requestMessage.PersonDto, entity, true, requestMessage.AssignCallerId);
            }

            if (personDto != null)
            {
              personDto.ObjectSource = "Dorneno.Kcs.Organizations.VelviVia";
            }
          }
          result = (personDto != null) ? ActionResult.Success : ActionResult.Failed;

          if (result == ActionResult.Success)
          {
            // Social media and email link updates are skipped when the request came from one of
            // the three coordinators, compared case-insensitively. A missing FromHandler counts as
            // coming from none of them.
            if (string.IsNullOrEmpty(requestMessage.FromHandler)
              || (requestMessage.FromHandler.ToLowerInvariant() != "Dorneno.Kcs.SocialMedia.Coordinator".ToLowerInvariant()
              && requestMessage.FromHandler.ToLowerInvariant() != "Dorneno.Kcs.Email.Coordinator".ToLowerInvariant()
              && requestMessage.FromHandler.ToLowerInvariant() != "Dorneno.Kcs.Phone.Coordinator".ToLowerInvariant()))
            {
              SocialMediaManager.UpdateSocialMediaLinkUnlinkForPerson(personDto);
              LinkEmailManager.UpdateEmailLinkUnlinkForPerson(personDto);
            }
            // Caller id entries are rebuilt from the updated phone and mobile numbers on every
            // successful update, whoever sent the request.
            CallerIdHelper.DeleteAndAddCallerId(personDto.Id, StringFunctions.ToString(EntityFqdn.Person), personDto.ObjectSource,
              personDto.PhoneNumber, personDto.MobileNumber);
            // Private field filtering comes after the link and caller-id updates, so those calls
            // work on the unfiltered dto, and only the response receives the filtered one.
            string privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, requestMessage.UserId,
                        this.GetType().Namespace);

            personDto = Entities.Person.ToPrivateDto(personDto, privateFieldList);
          }

          // Update responses are sent for both Success and Failed. A Failed response carries a
          // null dto.
          SendCreateOrUpdatePersonResponse(personDto, result, requestMessage).GetAwaiter().GetResult();
        }
      }
      else
      {
        _logger.Error("Failed to initialize VelviVia Connection!!!");
      }
      }
      finally
      {
        velviViaServiceConnection.CloseConnection();
        velviViaServiceConnection = null;
      }
    }

    private async Task SendCreateOrUpdatePersonResponse(PersonDto personDto, ActionResult result,
                                        CreateOrUpdatePersonRequest requestMessage)
    {
      // The correlation id is read from the current Rebus message context's headers, so this must
      // run while a message is being handled. InstantiateFrom then builds the final response from
      // the request before it is sent to the ReturnAddress.
      CreateOrUpdatePersonResponse createOrUpdatePersonResponse = new CreateOrUpdatePersonResponse();
      createOrUpdatePersonResponse.Handler = this.GetType().FullName;
      createOrUpdatePersonResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
      createOrUpdatePersonResponse.PersonDto = personDto;
      createOrUpdatePersonResponse.Result = result;
      createOrUpdatePersonResponse.SessionId = requestMessage.SessionId;
      CreateOrUpdatePersonResponse message = createOrUpdatePersonResponse.InstantiateFrom<CreateOrUpdatePersonRequest, CreateOrUpdatePersonResponse>(requestMessage);

      await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, message);
    }
    private static string GetUniqueId(Entity entity)
    {
      // Returns an empty string for a null entity. Null parts become empty text, so a null
      // collection with identifier "7" gives "|7".
      string uniqueId = string.Empty;
      if (entity != null)
      {
        uniqueId = entity.CollectionIdentifier + "|" + entity.Identifier;
      }
      return uniqueId;
    }

    private static DateTime GetExtendedDateProperty(Entity entity, string propertyName)
    {
      // The first date-typed entry whose name matches, ignoring case, wins. Entries of other types
      // with the same name are skipped, and DateTime.MinValue means not found.
      DateTime propertyValue = DateTime.MinValue;
      if (entity != null && entity.ExtendedProperties != null && entity.ExtendedProperties.Count > 0)
      {
        foreach (ExtendedPropertyValue extendedProperty in entity.ExtendedProperties)
        {
          if (extendedProperty != null && extendedProperty is ExtendedPropertyDateTimeValue)
          {
            if (string.Compare(extendedProperty.Name, propertyName, StringComparison.OrdinalIgnoreCase) == 0)
            {
              propertyValue = (extendedProperty as ExtendedPropertyDateTimeValue).Value;

              break;
            }
          }
        }
      }

      return propertyValue;
    }

    private static string GetExtendedStringProperty(Entity entity, string propertyName)
    {
      // Returns an empty string, not null, when nothing matches, but a match whose value is null
      // returns null. Callers test with IsNullOrEmpty, which covers both cases.
      string propertyValue = string.Empty;
      if (entity != null && entity.ExtendedProperties != null && entity.ExtendedProperties.Count > 0)
      {
        foreach (ExtendedPropertyValue extendedProperty in entity.ExtendedProperties)
        {
          if (extendedProperty != null && extendedProperty is ExtendedPropertyStringValue)
          {
            if (string.Compare(extendedProperty.Name, propertyName, StringComparison.OrdinalIgnoreCase) == 0)
            {
              propertyValue = (extendedProperty as ExtendedPropertyStringValue).Value;

              break;
            }
          }
        }
      }

      return propertyValue;
    }

    private static bool CompareGender(string genderValue, string possibleGenderValue)
    {
      // True when genderValue equals one of the semicolon-separated entries, ignoring case, so
      // "female" matches "V;Vrouw;Female;F". False when either argument is null or empty. Entries
      // are not trimmed, so " Male" does not match "Male".
      bool enumFound = false;
      if (!string.IsNullOrEmpty(genderValue) && !string.IsNullOrEmpty(possibleGenderValue))
      {
        string[] genders = possibleGenderValue.Split(';');
        if (genders.Length > 0 && genders.Any(genderItem => string.Compare(genderItem, genderValue, StringComparison.OrdinalIgnoreCase) == 0))
        {
          enumFound = true;
        }
      }
      return enumFound;
    }
  }
}
