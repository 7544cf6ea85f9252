using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using Envelopes.Packages;
using Envelopes.StandartBusinessDocumentHeader;
using GibUserAccount.WinForm.Authentication;
using GibUserAccount.WinForm.Classes.Constants;
using GibUserAccount.WinForm.Classes.Dtos;
using GibUserAccount.WinForm.Tools;
using GibService.Business.Classes.UblTypes.UserAccount;

namespace GibUserAccount.WinForm.Classes.Business
{
    public static class UserEnvelopeProcess
    {
        /// <summary>
        /// Wraps a one-element package in a standard business document header addressed from the
        /// configured company to the tax authority. EnvelopeId becomes the instance identifier and
        /// CreationDateAndTime uses local time.
        /// </summary>
        public static XmlDocument CreateUserEnvelopeXml(CreateXmlEnvelopeDto createXmlEnvelopeDto)
        {
            Package package = new Package
            {
                Elements = new[]
                {
                    new PackageElements
                    {
                        // IsAcma true selects the register element type and false selects cancel;
                        // the package always declares exactly one element, matching ElementCount
                        // below, while ElementList starts empty and is filled elsewhere.
                        ElementType = createXmlEnvelopeDto.IsAcma ? "PROCESSUSERACCOUNT" : "CANCELUSERACCOUNT",
                        ElementCount = 1,
                        ElementList = new PackageElementsElementList { Any = new XmlElement[] { } }
                    }
                }
            };

            var sbdh = new StandardBusinessDocument
            {
                StandardBusinessDocumentHeader = new Envelopes.StandartBusinessDocumentHeader.StandardBusinessDocumentHeader
                {
                    HeaderVersion = "1.0",
                    Sender = new[]
                    {
                        new Partner
                        {
                            Identifier = new PartnerIdentification
                            {
                                Value = createXmlEnvelopeDto.PartyIdentiferValue
                            },
                            ContactInformation = new[]
                            {
                                new ContactInformation
                                {
                                    // Sender VKN/TCKN and title come from app settings, not from
                                    // the DTO, so every envelope carries the configured company
                                    // regardless of which user is being registered or cancelled.
                                    Contact = ConfigurationManager.AppSettings["VknTckn"],
                                    ContactTypeIdentifier = "VKN_TCKN"
                                },
                                new ContactInformation
                                {
                                    Contact = ConfigurationManager.AppSettings["Unvan"],
                                    ContactTypeIdentifier = "UNVAN"
                                }
                            }
                        }
                    },
                    Receiver = new[]
                    {
                        new Partner
                        {
                            // The receiver is fixed to the tax authority's identifier, title and
                            // tax number; these literals must match what the authority expects on
                            // its side.
                            Identifier = new PartnerIdentification
                            {
                                Value = "GIB"
                            },
                            ContactInformation = new[]
                            {
                                new ContactInformation
                                {
                                    Contact = "Gelir İdaresi Başkanlığı",
                                    ContactTypeIdentifier = "UNVAN"
                                },
                                new ContactInformation
                                {
                                    Contact = "3900383669",
                                    ContactTypeIdentifier = "VKN_TCKN"
                                }
                            }
                        }
                    },
                    DocumentIdentification = new DocumentIdentification
                    {
                        Standard = "",
                        TypeVersion = "1.2",
                        InstanceIdentifier = createXmlEnvelopeDto.EnvelopeId,
                        Type = "USERENVELOPE",
                        CreationDateAndTime = DateTime.Now
                    }
                },
                Any = XmlTool.DataToXmlElementConvert(package)
            };

            XmlDocument xmlDocument = new XmlDocument();
            // PreserveWhitespace must be set before InnerXml is assigned, otherwise whitespace in
            // the serialized text is discarded during parsing and any later signature over the
            // document would be computed on different content.
            xmlDocument.PreserveWhitespace = true;
            xmlDocument.InnerXml = XmlTool.XmlSerialize(sbdh);
            // Removing a child while enumerating the document's own node list modifies the
            // collection being iterated; it works here only because the declaration is the first
            // child and the loop then ends or moves on without revisiting it. The declaration is
            // dropped so the result can be nested inside another XML document or signed without an
            // extra prolog.
            foreach (XmlNode xmlNode in xmlDocument)
                if (xmlNode.NodeType == XmlNodeType.XmlDeclaration)
                    xmlDocument.RemoveChild(xmlNode);
            return xmlDocument;
        }



        /// <summary>
        /// Builds the register request for one taxpayer. The DTO fields GondericiBirim and
        /// PostaKutusu decide which role records are included, and VknTckn length decides which
        /// name fields are filled.
        /// </summary>
        public static ProcessUserAccountType CreateProcessUserXml(UserAccountDto userAccountDto)
        {
            // The signature element is created empty in its own throwaway document under the
            // XML-DSig namespace with the ds prefix; only the placeholder exists here and no
            // signing happens in this class.
            XmlElement signature = new XmlDocument().CreateElement("ds", "Signature", "http://www.w3.org/2000/09/xmldsig#");
            ProcessUserAccountType processUserAccountType = new ProcessUserAccountType
            {
                releaseID = "releaseID0",
                ApplicationArea = new ApplicationAreaType
                {
                    Sender = new SenderType
                    {
                        LogicalID = new IdentifierType1
                        {
                            Value = ConfigurationManager.AppSettings["VknTckn"]
                        }
                    },
                    Receiver = new[]
                    {
                        new ReceiverType
                        {
                        }

                    },
                    CreationDateTime = DateTime.Now.ToString("s"),
                    Signature = new SignatureType { Any = signature }
                },
                DataArea = new ProcessUserAccountDataAreaType
                {
                    Process = new ProcessType(),
                    UserAccount = new UserAccountType[] { }
                }
            };


            List<UserAccountType> list = new List<UserAccountType>();
            // E-archive, EMM and ESMM option codes all produce one bare account without role or
            // work scope, and the sender-unit branch is then skipped even if GondericiBirim is
            // set. The mailbox check below still runs, so these codes can yield two records.
            if (userAccountDto.UserOptionCode == UserOptionCodeConstant.EArsiv.UserOptionCode ||
                userAccountDto.UserOptionCode == UserOptionCodeConstant.EMM.UserOptionCode ||
                userAccountDto.UserOptionCode == UserOptionCodeConstant.ESMM.UserOptionCode)
            {
                list.Add(SetEarchiveUser(userAccountDto));
            }
            else if (!string.IsNullOrEmpty(userAccountDto.GondericiBirim))
            {
                UserAccountType userAccountTypeGonderici = new UserAccountType
                {
                    UserID = new IdentifierType2
                    {
                        Value = userAccountDto.VknTckn
                    },
                    PersonName = new PersonNameType
                    {
                        FormattedName = userAccountDto.VknTckn.Length != 10 ? null : new FormattedNameType { Value = userAccountDto.Unvan },
                        GivenName = new[] { userAccountDto.VknTckn.Length != 11 ? null : new NameType1 { Value = userAccountDto.Ad } },
                        FamilyName = new[] { userAccountDto.VknTckn.Length != 11 ? null : new FamilyNameType { Value = userAccountDto.Soyad } }
                    },
                    AccountConfiguration = new AccountConfigurationType
                    {
                        UserOptionCode = new[] { new CodeType1 { Value = userAccountDto.UserOptionCode } }
                    },
                    UserRole = new[]
                    {
                        new UserRoleType
                        {
                            // GB marks the sender-unit role; its work scope carries the
                            // GondericiBirim label as the code.
                            RoleCode = "GB",
                            RoleName = new TextType1 {Value = "Gönderici Birim"}
                        }
                    },
                    AuthorizedWorkScope = new WorkScopeType[]
                    {
                        new WorkScopeType
                        {
                            WorkScopeCode = new CodeType1
                            {
                                Value = userAccountDto.GondericiBirim
                            },
                            WorkScopeName = "Gönderici Birim Etiketi"
                        }
                    }
                };
                list.Add(userAccountTypeGonderici);
            }

            // The mailbox record is independent of the branch above, so a DTO with both labels
            // gives two records, sender unit first. With neither label and a non-archive code the
            // list stays empty and an empty UserAccount array is sent.
            if (!string.IsNullOrEmpty(userAccountDto.PostaKutusu))
            {
                UserAccountType userAccountTypePosta = new UserAccountType
                {
                    UserID = new IdentifierType2
                    {
                        Value = userAccountDto.VknTckn
                    },
                    PersonName = new PersonNameType
                    {
                        FormattedName = userAccountDto.VknTckn.Length != 10 ? null : new FormattedNameType { Value = userAccountDto.Unvan },
                        GivenName = new[] { userAccountDto.VknTckn.Length != 11 ? null : new NameType1 { Value = userAccountDto.Ad } },
                        FamilyName = new[] { userAccountDto.VknTckn.Length != 11 ? null : new FamilyNameType { Value = userAccountDto.Soyad } }
                    },
                    AccountConfiguration = new AccountConfigurationType
                    {
                        UserOptionCode = new[] { new CodeType1 { Value = userAccountDto.UserOptionCode } }
                    },
                    UserRole = new[]
                    {
                        new UserRoleType
                        {
                            // PK marks the mailbox role; its work scope carries the PostaKutusu
                            // label as the code.
                            RoleCode = "PK",
                            RoleName = new TextType1 {Value = "Posta Kutusu"}
                        }
                    },
                    AuthorizedWorkScope = new WorkScopeType[]
                    {
                        new WorkScopeType
                        {
                            WorkScopeCode = new CodeType1
                            {
                                Value = userAccountDto.PostaKutusu
                            },
                            WorkScopeName = "Posta Kutusu Birimi Etiketi"
                        }
                    }
                };
                list.Add(userAccountTypePosta);
            }

            // Replaces the empty placeholder array set in the initializer, so the output reflects
            // exactly the records collected above.
            processUserAccountType.DataArea.UserAccount = list.ToArray();

            return processUserAccountType;
        }

        /// <summary>
        /// Builds the cancel request with the same record layout as the register request; only the
        /// data-area verb and the e-archive condition differ.
        /// </summary>
        public static CancelUserAccountType CreateCancelUserXml(UserAccountDto userAccountDto)
        {
            XmlElement signature = new XmlDocument().CreateElement("ds", "Signature", "http://www.w3.org/2000/09/xmldsig#");
            CancelUserAccountType cancelUserAccountType = new CancelUserAccountType
            {
                releaseID = "releaseID0",
                ApplicationArea = new ApplicationAreaType
                {
                    Sender = new SenderType
                    {
                        LogicalID = new IdentifierType1
                        {
                            Value = ConfigurationManager.AppSettings["VknTckn"]
                        }
                    },
                    Receiver = new[]
                    {
                        new ReceiverType
                        {
                        }

                    },
                    CreationDateTime = DateTime.Now.ToString("s"),
                    Signature = new SignatureType { Any = signature }
                },
                DataArea = new CancelUserAccountDataAreaType
                {
                    Cancel = new CancelType(),
                    UserAccount = new UserAccountType[] { }
                }
            };

            List<UserAccountType> list = new List<UserAccountType>();
            // Only the e-archive code takes the bare-account path on cancel; EMM and ESMM fall
            // through to the sender-unit check, unlike CreateProcessUserXml.
            if (userAccountDto.UserOptionCode == UserOptionCodeConstant.EArsiv.UserOptionCode)
            {
                list.Add(SetEarchiveUser(userAccountDto));
            }
            else if (!string.IsNullOrEmpty(userAccountDto.GondericiBirim))
            {
                UserAccountType userAccountTypeGonderici = new UserAccountType
                {
                    UserID = new IdentifierType2
                    {
                        Value = userAccountDto.VknTckn
                    },
                    PersonName = new PersonNameType
                    {
                        FormattedName = userAccountDto.VknTckn.Length != 10 ? null : new FormattedNameType { Value = userAccountDto.Unvan },
                        GivenName = new[] { userAccountDto.VknTckn.Length != 11 ? null : new NameType1 { Value = userAccountDto.Ad } },
                        FamilyName = new[] { userAccountDto.VknTckn.Length != 11 ? null : new FamilyNameType { Value = userAccountDto.Soyad } }
                    },
                    AccountConfiguration = new AccountConfigurationType
                    {
                        UserOptionCode = new[] { new CodeType1 { Value = userAccountDto.UserOptionCode } }
                    },
                    UserRole = new[]
                    {
                        new UserRoleType
                        {
                            RoleCode = "GB",
                            RoleName = new TextType1 {Value = "Gönderici Birim"}
                        }
                    },
                    AuthorizedWorkScope = new WorkScopeType[]
                    {
                        new WorkScopeType
                        {
                            WorkScopeCode = new CodeType1
                            {
                                Value = userAccountDto.GondericiBirim
                            },
                            WorkScopeName = "Gönderici Birim Etiketi"
                        }
                    }
                };
                list.Add(userAccountTypeGonderici);
            }

            // Same rule as on register: the mailbox record is added after any sender-unit or
            // e-archive record, and an empty list is possible.
            if (!string.IsNullOrEmpty(userAccountDto.PostaKutusu))
            {
                UserAccountType userAccountTypePosta = new UserAccountType
                {
                    UserID = new IdentifierType2
                    {
                        Value = userAccountDto.VknTckn
                    },
                    PersonName = new PersonNameType
                    {
                        FormattedName = userAccountDto.VknTckn.Length != 10 ? null : new FormattedNameType { Value = userAccountDto.Unvan },
                        GivenName = new[] { userAccountDto.VknTckn.Length != 11 ? null : new NameType1 { Value = userAccountDto.Ad } },
                        FamilyName = new[] { userAccountDto.VknTckn.Length != 11 ? null : new FamilyNameType { Value = userAccountDto.Soyad } }
                    },
                    AccountConfiguration = new AccountConfigurationType
                    {
                        UserOptionCode = new[] { new CodeType1 { Value = userAccountDto.UserOptionCode } }
                    },
                    UserRole = new[]
                    {
                        new UserRoleType
                        {
                            RoleCode = "PK",
                            RoleName = new TextType1 {Value = "Posta Kutusu"}
                        }
                    },
                    AuthorizedWorkScope = new WorkScopeType[]
                    {
                        new WorkScopeType
                        {
                            WorkScopeCode = new CodeType1
                            {
                                Value = userAccountDto.PostaKutusu
                            },
                            WorkScopeName = "Posta Kutusu Birimi Etiketi"
                        }
                    }
                };
                list.Add(userAccountTypePosta);
            }

            cancelUserAccountType.DataArea.UserAccount = list.ToArray();

            return cancelUserAccountType;
        }

        /// <summary>
        /// Builds an account with identity, name and option code only, without a role or work
        /// scope; name fields follow the same 10/11 length rule as the role records.
        /// </summary>
        private static UserAccountType SetEarchiveUser(UserAccountDto userAccountDto)
        {
            return new UserAccountType
            {
                UserID = new IdentifierType2
                {
                    Value = userAccountDto.VknTckn
                },
                PersonName = new PersonNameType
                {
                    FormattedName = userAccountDto.VknTckn.Length != 10 ? null : new FormattedNameType { Value = userAccountDto.Unvan },
                    GivenName = new[] { userAccountDto.VknTckn.Length != 11 ? null : new NameType1 { Value = userAccountDto.Ad } },
                    FamilyName = new[] { userAccountDto.VknTckn.Length != 11 ? null : new FamilyNameType { Value = userAccountDto.Soyad } }
                },
                AccountConfiguration = new AccountConfigurationType
                {
                    UserOptionCode = new[] { new CodeType1 { Value = userAccountDto.UserOptionCode } }
                }
            };
        }
    }
}
